// Stand-in for Revit's ElementType and the plain types: FamilySymbol, Family, GroupType, CADLinkType.
namespace Autodesk.Revit.DB
{
    public class ElementType : Element
    {
    }

    public class Family : Element
    {
    }

    public class FamilySymbol : ElementType
    {
        public Family Family { get; set; }
    }

    public class GroupType : ElementType
    {
    }

    public class CADLinkType : ElementType
    {
    }
}
