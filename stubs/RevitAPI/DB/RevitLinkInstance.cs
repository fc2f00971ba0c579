// Stand-in for Revit's RevitLinkInstance, RevitLinkType and PathType: linked models, their types and how their paths are stored.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class RevitLinkInstance : Instance
    {
        /// <summary>The loaded linked model, or null when it is not loaded (set up by the host or a test).</summary>
        public Document LinkDocument { get; set; }

        public Document GetLinkDocument() => LinkDocument;
    }

    public enum PathType
    {
        Absolute,
        Relative,
    }

    public class RevitLinkType : ElementType
    {
        private readonly Dictionary<ElementId, ElementId> phaseMap = new Dictionary<ElementId, ElementId>();

        public bool IsNestedLink { get; set; }
        /// <summary>How the path to the linked file is stored.</summary>
        public PathType PathType { get; set; } = PathType.Relative;

        /// <summary>Linked phase id to host phase id; the map itself, so the host or a test fills it in place.</summary>
        public IDictionary<ElementId, ElementId> GetPhaseMap() => phaseMap;
    }
}
