// Stand-in for Revit's picking: Selection.PickObjects, ISelectionFilter and ObjectType; the user's picks are queued by the host or a test.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType
    {
        Element,
    }

    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);
        bool AllowReference(Reference reference, XYZ position);
    }

    public partial class Selection
    {
        /// <summary>What the user picks in the picks to come, oldest first.</summary>
        public Queue<IList<Reference>> PickedReferences { get; } = new Queue<IList<Reference>>();

        /// <summary>Takes the next queued pick, keeping what the filter allows; with none queued the user has pressed Esc.</summary>
        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            if (PickedReferences.Count == 0) throw new Autodesk.Revit.Exceptions.OperationCanceledException("The pick was cancelled.");
            return PickedReferences.Dequeue().Where(r => selectionFilter == null || selectionFilter.AllowElement(r.Element)).ToList();
        }
    }
}
