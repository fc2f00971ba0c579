// Stand-in for Revit's SpatialElement, Area, BoundarySegment and the boundary options: rooms, areas and spaces with their boundaries.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class SpatialElement : Element
    {
        private readonly List<IList<BoundarySegment>> boundary = new List<IList<BoundarySegment>>();

        /// <summary>Every spatial element has an area parameter; it stays 0 until set.</summary>
        public SpatialElement() { AddParameter(BuiltInParameter.ROOM_AREA, StorageType.Double, 0.0); }

        /// <summary>
        /// The boundary loops; the list itself, so the host or a test fills it in place. The stand-in keeps one
        /// boundary, so the boundary location in the options does not move it.
        /// </summary>
        public IList<IList<BoundarySegment>> GetBoundarySegments(SpatialElementBoundaryOptions options) => boundary;
    }

    public class Area : SpatialElement
    {
    }

    public class BoundarySegment
    {
        private readonly Curve curve;

        /// <summary>A segment formed by an element, or by none (InvalidElementId).</summary>
        public BoundarySegment(ElementId elementId, Curve curve)
        {
            ElementId = elementId;
            this.curve = curve;
        }

        public ElementId ElementId { get; }
        public Curve GetCurve() => curve;
    }

    public class SpatialElementBoundaryOptions
    {
        public SpatialElementBoundaryLocation SpatialElementBoundaryLocation { get; set; } = SpatialElementBoundaryLocation.Finish;
    }

    public enum SpatialElementBoundaryLocation
    {
        Finish,
    }
}
