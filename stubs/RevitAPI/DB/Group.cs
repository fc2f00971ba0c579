// Stand-in for Revit's Group: members are the elements whose GroupId names it.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Group : Element
    {
        /// <summary>Frees the members and removes the group; needs an open transaction.</summary>
        public ICollection<ElementId> UngroupMembers()
        {
            Document.EnsureModifiable();
            var members = Document.Elements.Where(e => e.GroupId == Id).ToList();
            foreach (var member in members) member.GroupId = ElementId.InvalidElementId;
            Document.Remove(Id);
            return members.Select(e => e.Id).ToList();
        }
    }
}
