// Stand-in for Revit's Mechanical.Space and SpaceTag.
namespace Autodesk.Revit.DB.Mechanical
{
    public class Space : SpatialElement
    {
    }

    public class SpaceTag : SpatialElementTag
    {
    }
}
