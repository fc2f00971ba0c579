// Stand-in for Revit's IndependentTag, SpatialElementTag, AreaTag, LinkElementId, Reference, Dimension and SpotDimension: annotations and what they point at.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class IndependentTag : Element
    {
        private readonly HashSet<LinkElementId> taggedIds = new HashSet<LinkElementId>();

        public XYZ TagHeadPosition { get; set; }
        /// <summary>The text the tag shows (set up by the host or a test).</summary>
        public string TagText { get; set; }

        /// <summary>What the tag points at; the set itself, so the host or a test fills it in place.</summary>
        public ISet<LinkElementId> GetTaggedElementIds() => taggedIds;

        internal override IEnumerable<XYZ> BoxPoints() => TagHeadPosition == null ? base.BoxPoints() : base.BoxPoints().Append(TagHeadPosition);

        /// <summary>Orphaned when none of its references still reaches an element; a reference into an unloaded link may still.</summary>
        public bool IsOrphaned => !taggedIds.Any(Reaches);

        private bool Reaches(LinkElementId id)
        {
            if (id.LinkInstanceId == ElementId.InvalidElementId) return Document.GetElement(id.HostElementId) != null;
            if (!(Document.GetElement(id.LinkInstanceId) is RevitLinkInstance link)) return false;
            return link.GetLinkDocument() == null || link.GetLinkDocument().GetElement(id.LinkedElementId) != null;
        }
    }

    public class SpatialElementTag : Element
    {
        public XYZ TagHeadPosition { get; set; }
        public string TagText { get; set; }
        public bool IsTaggingLink { get; set; }

        internal override IEnumerable<XYZ> BoxPoints() => TagHeadPosition == null ? base.BoxPoints() : base.BoxPoints().Append(TagHeadPosition);
    }

    public class AreaTag : SpatialElementTag
    {
    }

    /// <summary>An element of the host model, or an element of a linked model through its link instance.</summary>
    public class LinkElementId
    {
        public LinkElementId(ElementId hostElementId) : this(ElementId.InvalidElementId, ElementId.InvalidElementId) { HostElementId = hostElementId; }

        public LinkElementId(ElementId linkInstanceId, ElementId linkedElementId)
        {
            LinkInstanceId = linkInstanceId;
            LinkedElementId = linkedElementId;
            HostElementId = ElementId.InvalidElementId;
        }

        public ElementId HostElementId { get; }
        public ElementId LinkInstanceId { get; }
        public ElementId LinkedElementId { get; }
    }

    public class Reference
    {
        public Reference(Element element)
        {
            Element = element;
            ElementId = element.Id;
        }

        public ElementId ElementId { get; }
        internal Element Element { get; }
    }

    public class Dimension : Element
    {
        /// <summary>False once what it measures is gone (set up by the host or a test).</summary>
        public bool AreReferencesAvailable { get; set; } = true;
    }

    public class SpotDimension : Dimension
    {
    }
}
