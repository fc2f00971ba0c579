using System.Collections.Generic;

namespace Topology
{
    /// <summary>
    /// A loop made of Faces, each bounded by edges.
    /// </summary>
    public class Loop
    {
        public List<LoopFace> Faces { get; set; } = new List<LoopFace>();
    }
}
