using System.Collections.Generic;

namespace Topology
{
    /// <summary>
    /// A face of a loop, with its Edges.
    /// </summary>
    public class LoopFace
    {
        public List<LoopEdge> Edges { get; set; } = new List<LoopEdge>();
    }
}
