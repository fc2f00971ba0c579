using Geometry;

namespace Topology
{
    /// <summary>
    /// An edge of a face, given by its Curve.
    /// </summary>
    public class LoopEdge
    {
        public Curve2 Curve { get; set; }
    }
}
