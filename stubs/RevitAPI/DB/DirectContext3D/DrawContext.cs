// Stand-in for Revit's DirectContext3D namespace, which one add-in file imports; nothing in it is called.
namespace Autodesk.Revit.DB.DirectContext3D
{
    public static class DrawContext
    {
    }
}
