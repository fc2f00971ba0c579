using System.Collections.Generic;

namespace xdfa5fcf9b30cd761
{
    /// <summary>
    /// A chain of nodes (Cvm).
    /// </summary>
    public class Chain
    {
        public List<ChainNode> Cvm { get; set; } = new List<ChainNode>();
    }
}
