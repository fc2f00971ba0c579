using Geometry;
using Display;

namespace Assemblies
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
