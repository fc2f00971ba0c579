using System.Collections.Generic;

namespace Topology
{
    /// <summary>
    /// A loop made of faces (CvP), each bounded by edges.
    /// </summary>
    public class Loop
    {
        public List<LoopFace> CvP { get; set; } = new List<LoopFace>();
    }
}
