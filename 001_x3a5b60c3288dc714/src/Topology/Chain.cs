using System.Collections.Generic;

namespace Topology
{
    /// <summary>
    /// A chain of nodes (Cvm).
    /// </summary>
    public class Chain
    {
        public List<ChainNode> Cvm { get; set; } = new List<ChainNode>();
    }
}
