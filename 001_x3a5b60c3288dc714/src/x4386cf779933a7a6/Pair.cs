using Geometry;
using x1fdc9f931fe6afce;

namespace x4386cf779933a7a6
{
    /// <summary>
    /// Two nodes, clg and clH, joined by a straight line; a node may be a body.
    /// </summary>
    public class Pair : DisplayItem
    {
        public Vertex clg { get; set; }

        public Vertex clH { get; set; }
    }
}
