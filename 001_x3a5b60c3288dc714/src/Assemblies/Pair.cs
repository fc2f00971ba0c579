using Geometry;
using Display;

namespace Assemblies
{
    /// <summary>
    /// Two nodes, First and Second, joined by a straight line; a node may be a body.
    /// </summary>
    public class Pair : DisplayItem
    {
        public Vertex First { get; set; }

        public Vertex Second { get; set; }
    }
}
