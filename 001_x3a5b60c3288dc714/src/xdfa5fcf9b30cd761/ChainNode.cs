using Geometry;

namespace xdfa5fcf9b30cd761
{
    /// <summary>
    /// A node of a chain, at the point CWA.
    /// </summary>
    public class ChainNode
    {
        public Point2D CWA { get; set; }
    }
}
