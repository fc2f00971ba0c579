using System.Collections.Generic;

namespace xdfa5fcf9b30cd761
{
    /// <summary>
    /// A loop made of faces (CvP), each bounded by edges.
    /// </summary>
    public class Loop
    {
        public List<LoopFace> CvP { get; set; } = new List<LoopFace>();
    }
}
