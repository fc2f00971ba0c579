// Stand-in for Revit's RevitLinkInstance and RevitLinkType: linked models and their types.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class RevitLinkInstance : Instance
    {
        /// <summary>The loaded linked model, or null when it is not loaded (set up by the host or a test).</summary>
        public Document LinkDocument { get; set; }

        public Document GetLinkDocument() => LinkDocument;
    }

    public class RevitLinkType : ElementType
    {
        private readonly Dictionary<ElementId, ElementId> phaseMap = new Dictionary<ElementId, ElementId>();

        public bool IsNestedLink { get; set; }

        /// <summary>Host phase id to linked phase id; the map itself, so the host or a test fills it in place.</summary>
        public IDictionary<ElementId, ElementId> GetPhaseMap() => phaseMap;
    }
}
