// Stand-in for Revit's ElementType and the plain type FamilySymbol.
namespace Autodesk.Revit.DB
{
    public class ElementType : Element
    {
    }

    public class FamilySymbol : ElementType
    {
    }
}
