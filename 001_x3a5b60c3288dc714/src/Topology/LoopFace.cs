using System.Collections.Generic;

namespace Topology
{
    /// <summary>
    /// A face of a loop, with its edges (CvX).
    /// </summary>
    public class LoopFace
    {
        public List<LoopEdge> CvX { get; set; } = new List<LoopEdge>();
    }
}
