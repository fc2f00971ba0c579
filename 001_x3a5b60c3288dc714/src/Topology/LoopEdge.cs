using Geometry;

namespace Topology
{
    /// <summary>
    /// An edge of a face, given by its curve (Cvj).
    /// </summary>
    public class LoopEdge
    {
        public Curve2 Cvj { get; set; }
    }
}
