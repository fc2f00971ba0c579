// Stand-in for Revit's ElementFilter and the filters the add-ins use: class, category, categories, workset, bounding box, phase, and/or.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract class ElementFilter
    {
        protected ElementFilter(bool inverted) { Inverted = inverted; }

        public bool Inverted { get; }

        public bool PassesFilter(Element element) => Test(element) != Inverted;

        public bool PassesFilter(Document document, ElementId id) => document.GetElement(id) is Element element && PassesFilter(element);

        internal abstract bool Test(Element element);
    }

    /// <summary>Passes elements of the class or of a class derived from it.</summary>
    public class ElementClassFilter : ElementFilter
    {
        private readonly Type type;

        public ElementClassFilter(Type type, bool inverted = false) : base(inverted) { this.type = type; }

        internal override bool Test(Element element) => type.IsInstanceOfType(element);
    }

    public class ElementCategoryFilter : ElementFilter
    {
        private readonly long categoryId;

        public ElementCategoryFilter(BuiltInCategory category, bool inverted = false) : base(inverted) { categoryId = (long)category; }

        internal override bool Test(Element element) => element.Category?.Id.Value == categoryId;
    }

    public class ElementMulticategoryFilter : ElementFilter
    {
        private readonly List<ElementId> categoryIds;

        public ElementMulticategoryFilter(ICollection<ElementId> categoryIds, bool inverted = false) : base(inverted) { this.categoryIds = categoryIds.ToList(); }

        internal override bool Test(Element element) => element.Category != null && categoryIds.Contains(element.Category.Id);
    }

    public class ElementWorksetFilter : ElementFilter
    {
        private readonly WorksetId worksetId;

        public ElementWorksetFilter(WorksetId worksetId, bool inverted = false) : base(inverted) { this.worksetId = worksetId; }

        internal override bool Test(Element element) => element.WorksetId == worksetId;
    }

    /// <summary>Passes elements whose bounding box meets the outline (touching counts).</summary>
    public class BoundingBoxIntersectsFilter : ElementFilter
    {
        private readonly Outline outline;

        public BoundingBoxIntersectsFilter(Outline outline, bool inverted = false) : base(inverted) { this.outline = outline; }

        internal override bool Test(Element element) => element.get_BoundingBox(null) is BoundingBoxXYZ box && outline.Intersects(box);
    }

    public class BoundingBoxIsInsideFilter : ElementFilter
    {
        private readonly Outline outline;

        public BoundingBoxIsInsideFilter(Outline outline, bool inverted = false) : base(inverted) { this.outline = outline; }

        internal override bool Test(Element element) => element.get_BoundingBox(null) is BoundingBoxXYZ box && outline.Contains(box);
    }

    public class ElementPhaseStatusFilter : ElementFilter
    {
        private readonly ElementId phaseId;
        private readonly List<ElementOnPhaseStatus> statuses;

        public ElementPhaseStatusFilter(ElementId phaseId, ICollection<ElementOnPhaseStatus> phaseStatuses, bool inverted = false) : base(inverted)
        {
            this.phaseId = phaseId;
            statuses = phaseStatuses.ToList();
        }

        internal override bool Test(Element element) => statuses.Contains(element.GetPhaseStatus(phaseId));
    }

    public class LogicalOrFilter : ElementFilter
    {
        private readonly List<ElementFilter> filters;

        public LogicalOrFilter(IList<ElementFilter> filters) : base(false) { this.filters = filters.ToList(); }

        internal override bool Test(Element element) => filters.Any(f => f.PassesFilter(element));
    }

    public class LogicalAndFilter : ElementFilter
    {
        private readonly List<ElementFilter> filters;

        public LogicalAndFilter(IList<ElementFilter> filters) : base(false) { this.filters = filters.ToList(); }

        internal override bool Test(Element element) => filters.All(f => f.PassesFilter(element));
    }

    /// <summary>A view filter: a named element filter.</summary>
    public class ParameterFilterElement : Element
    {
        private ElementFilter filter;

        public ElementFilter GetElementFilter() => filter;
        /// <summary>
        /// No transaction is needed here, unlike Revit, which throws outside one.
        /// </summary>
        public void SetElementFilter(ElementFilter elementFilter) => filter = elementFilter;
    }
}
