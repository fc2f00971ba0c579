using Geometry;

namespace Topology
{
    /// <summary>
    /// A node of a chain, at the point CWA.
    /// </summary>
    public class ChainNode
    {
        public Point2D CWA { get; set; }
    }
}
