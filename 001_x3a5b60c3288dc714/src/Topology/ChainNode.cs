using Geometry;

namespace Topology
{
    /// <summary>
    /// A node of a chain, at its Point.
    /// </summary>
    public class ChainNode
    {
        public Point2D Point { get; set; }
    }
}
