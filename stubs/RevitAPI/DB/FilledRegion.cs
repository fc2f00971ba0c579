// Stand-in for Revit's FilledRegion and FilledRegionType: hatched regions bounded by closed loops in a view.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class FilledRegionType : ElementType
    {
        public ElementId BackgroundPatternId { get; set; } = ElementId.InvalidElementId;
        public ElementId ForegroundPatternId { get; set; } = ElementId.InvalidElementId;
    }

    public class FilledRegion : Element
    {
        private List<CurveLoop> boundaries = new List<CurveLoop>();

        private ElementId lineStyleId = ElementId.InvalidElementId;

        /// <summary>Needs an open transaction, a filled region type, a view and closed loops of at least three curves.</summary>
        public static FilledRegion Create(Document document, ElementId typeId, ElementId viewId, IList<CurveLoop> boundaries)
        {
            document.EnsureModifiable();
            if (!(document.GetElement(typeId) is FilledRegionType)) throw new ArgumentException("The type id does not name a filled region type.");
            if (!(document.GetElement(viewId) is View)) throw new ArgumentException("The view id does not name a view.");
            if (boundaries.Count == 0 || boundaries.Any(b => b.IsOpen() || b.NumberOfCurves() < 3)) throw new ArgumentException("The boundary loops must be closed.");
            var region = new FilledRegion { OwnerViewId = viewId, boundaries = boundaries.ToList() };
            region.ChangeTypeId(typeId);
            return document.Add(region);
        }

        /// <summary>The line styles of the document (the projection styles of the subcategories of Lines).</summary>
        public static IList<ElementId> GetValidLineStyleIdsForFilledRegion(Document document) => GraphicsStyle.LineStyleIds(document);

        public void SetLineStyleId(ElementId lineStyleId)
        {
            if (!GetValidLineStyleIdsForFilledRegion(Document).Contains(lineStyleId)) throw new ArgumentException("The id does not name a line style.");
            this.lineStyleId = lineStyleId;
        }

        internal override IEnumerable<GeometryObject> AllGeometry() => GeometryObjects.Concat(boundaries.SelectMany(b => b));
    }
}
