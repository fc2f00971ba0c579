// Stand-in for Revit's View, ViewType and OverrideGraphicSettings: a view's kind, visibility, filters and graphic overrides.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum ViewType
    {
        Undefined,
        FloorPlan,
        EngineeringPlan,
        AreaPlan,
        CeilingPlan,
        Elevation,
        Section,
        Detail,
        ThreeD,
        Schedule,
        DraftingView,
        DrawingSheet,
        Legend,
        Report,
        ProjectBrowser,
        SystemBrowser,
        CostReport,
        LoadsReport,
        PresureLossReport,
        ColumnSchedule,
        PanelSchedule,
        Internal,
    }

    public class View : Element
    {
        private static readonly ViewType[] ModelViewTypes = { ViewType.FloorPlan, ViewType.EngineeringPlan, ViewType.AreaPlan, ViewType.CeilingPlan, ViewType.Elevation, ViewType.Section, ViewType.Detail, ViewType.ThreeD };
        private static readonly ViewType[] DrawnViewTypes = ModelViewTypes.Concat(new[] { ViewType.DraftingView, ViewType.Legend }).ToArray();

        internal readonly HashSet<ElementId> HiddenElementIds = new HashSet<ElementId>();
        private readonly HashSet<ElementId> hiddenCategoryIds = new HashSet<ElementId>();
        private readonly List<ElementId> filterIds = new List<ElementId>();
        private readonly Dictionary<ElementId, OverrideGraphicSettings> filterOverrides = new Dictionary<ElementId, OverrideGraphicSettings>();
        private readonly Dictionary<ElementId, OverrideGraphicSettings> elementOverrides = new Dictionary<ElementId, OverrideGraphicSettings>();
        private readonly Dictionary<ElementId, OverrideGraphicSettings> categoryOverrides = new Dictionary<ElementId, OverrideGraphicSettings>();
        private BoundingBoxXYZ cropBox;

        /// <summary>Every view but a schedule has the two sheet parameters; they hold text once the view is placed on a sheet.</summary>
        public View()
        {
            if (this is ViewSchedule) return;
            AddParameter(BuiltInParameter.VIEWPORT_SHEET_NUMBER, StorageType.String, null);
            AddParameter(BuiltInParameter.VIEWPORT_SHEET_NAME, StorageType.String, null);
        }

        /// <summary>A view's name must be unique among the document's views.</summary>
        public override string Name
        {
            get => base.Name;
            set
            {
                if (Document != null && Document.Elements.OfType<View>().Any(v => v != this && v.Name == value)) throw new ArgumentException("The name is already in use by another view.");
                base.Name = value;
            }
        }

        /// <summary>
        /// Revit fixes ViewType and IsTemplate when a view is made; this stub lets callers set
        /// them.
        /// </summary>
        public ViewType ViewType { get; set; } = ViewType.Undefined;
        public bool IsTemplate { get; set; }
        public ElementId ViewTemplateId { get; set; } = ElementId.InvalidElementId;
        public int Scale { get; set; } = 100;
        public XYZ ViewDirection { get; set; } = XYZ.BasisZ;
        public XYZ Origin { get; set; } = XYZ.Zero;
        public bool AreImportCategoriesHidden { get; set; }
        public bool CropBoxActive { get; set; }
        public BoundingBoxXYZ CropBox { get => cropBox?.Copy(); set => cropBox = value?.Copy(); }
        /// <summary>The view this one depends on, or none (set up by the host or a test).</summary>
        public ElementId PrimaryViewId { get; set; } = ElementId.InvalidElementId;

        /// <summary>Plans, elevations, sections, details and 3D views show the model.</summary>
        public bool HasViewDiscipline() => ModelViewTypes.Contains(ViewType);
        public bool HasDetailLevel() => DrawnViewTypes.Contains(ViewType);
        public bool AreGraphicsOverridesAllowed() => DrawnViewTypes.Contains(ViewType);
        public bool CanEnableTemporaryViewPropertiesMode() => !IsTemplate && DrawnViewTypes.Contains(ViewType);

        public ICollection<ElementId> GetDependentViewIds() => Document.Elements.OfType<View>().Where(v => v.PrimaryViewId == Id).Select(v => v.Id).ToList();
        internal override bool DependsOn(Element other) => base.DependsOn(other) || PrimaryViewId == other.Id;

        /// <summary>
        /// These setters need no open transaction here, though Revit throws outside one.
        /// </summary>
        public void HideElements(ICollection<ElementId> elementIds) => HiddenElementIds.UnionWith(elementIds);
        public void UnhideElements(ICollection<ElementId> elementIds) => HiddenElementIds.ExceptWith(elementIds);
        public bool GetCategoryHidden(ElementId categoryId) => hiddenCategoryIds.Contains(categoryId);
        public void SetCategoryHidden(ElementId categoryId, bool hide) { if (hide) hiddenCategoryIds.Add(categoryId); else hiddenCategoryIds.Remove(categoryId); }

        public ICollection<ElementId> GetFilters() => filterIds.ToList();
        public void AddFilter(ElementId filterId) { if (!filterIds.Contains(filterId)) filterIds.Add(filterId); }
        public OverrideGraphicSettings GetFilterOverrides(ElementId filterId) => Get(filterOverrides, filterId);
        public void SetFilterOverrides(ElementId filterId, OverrideGraphicSettings settings) { AddFilter(filterId); filterOverrides[filterId] = settings.Copy(); }
        public OverrideGraphicSettings GetElementOverrides(ElementId elementId) => Get(elementOverrides, elementId);
        public void SetElementOverrides(ElementId elementId, OverrideGraphicSettings settings) => elementOverrides[elementId] = settings.Copy();
        public OverrideGraphicSettings GetCategoryOverrides(ElementId categoryId) => Get(categoryOverrides, categoryId);
        public void SetCategoryOverrides(ElementId categoryId, OverrideGraphicSettings settings) => categoryOverrides[categoryId] = settings.Copy();

        private static OverrideGraphicSettings Get(Dictionary<ElementId, OverrideGraphicSettings> overrides, ElementId id) =>
            overrides.TryGetValue(id, out var settings) ? settings.Copy() : new OverrideGraphicSettings();

        /// <summary>
        /// What a collector over this view returns: elements it owns, and in a model view the model elements;
        /// never element types or views, nor what is hidden in it by element or by category.
        /// </summary>
        internal bool Shows(Element element) =>
            !(element is ElementType) && !(element is View) && !element.IsHidden(this)
            && (element.Category == null || !GetCategoryHidden(element.Category.Id))
            && (element.OwnerViewId == Id || (!element.ViewSpecific && element.Category != null && HasViewDiscipline()));
    }

    /// <summary>Graphic overrides; an id left invalid overrides nothing.</summary>
    public class OverrideGraphicSettings
    {
        public ElementId CutBackgroundPatternId { get; set; } = ElementId.InvalidElementId;
        public ElementId CutForegroundPatternId { get; set; } = ElementId.InvalidElementId;
        public ElementId SurfaceBackgroundPatternId { get; set; } = ElementId.InvalidElementId;
        public ElementId SurfaceForegroundPatternId { get; set; } = ElementId.InvalidElementId;
        public ElementId CutLinePatternId { get; set; } = ElementId.InvalidElementId;
        public ElementId ProjectionLinePatternId { get; set; } = ElementId.InvalidElementId;

        internal OverrideGraphicSettings Copy() => (OverrideGraphicSettings)MemberwiseClone();
    }
}
