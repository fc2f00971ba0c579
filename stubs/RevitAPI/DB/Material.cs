// Stand-in for Revit's Material, AppearanceAssetElement and PropertySetElement: materials, their patterns and assets.
namespace Autodesk.Revit.DB
{
    public class Material : Element
    {
        public ElementId CutBackgroundPatternId { get; set; } = ElementId.InvalidElementId;
        public ElementId CutForegroundPatternId { get; set; } = ElementId.InvalidElementId;
        public ElementId SurfaceBackgroundPatternId { get; set; } = ElementId.InvalidElementId;
        public ElementId SurfaceForegroundPatternId { get; set; } = ElementId.InvalidElementId;
        public ElementId AppearanceAssetId { get; set; } = ElementId.InvalidElementId;
        public ElementId StructuralAssetId { get; set; } = ElementId.InvalidElementId;
        public ElementId ThermalAssetId { get; set; } = ElementId.InvalidElementId;
    }

    public class AppearanceAssetElement : Element
    {
    }

    public class PropertySetElement : Element
    {
    }
}
