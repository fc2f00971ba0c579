// Stand-in for Revit's MEPCurve: a duct, pipe or conduit run with its reference level.
namespace Autodesk.Revit.DB
{
    public class MEPCurve : Element
    {
        public Level ReferenceLevel { get; set; }
    }
}
