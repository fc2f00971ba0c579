using System.Collections.Generic;

namespace Topology
{
    /// <summary>
    /// A chain of Nodes.
    /// </summary>
    public class Chain
    {
        public List<ChainNode> Nodes { get; set; } = new List<ChainNode>();
    }
}
