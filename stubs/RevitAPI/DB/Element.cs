// Stand-in for Revit's Element: an item of a Document with an id and a name.
namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
        public Document Document { get; internal set; }
        public virtual string Name { get; set; } = string.Empty;
        public bool IsValidObject => Document != null && Document.GetElement(Id) == this;
    }
}
