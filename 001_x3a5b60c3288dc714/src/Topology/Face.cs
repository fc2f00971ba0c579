using System.Collections.Generic;

namespace Topology
{
    /// <summary>
    /// A face of a body: the indices of its vertices in the body's vertex list, in order round it.
    /// </summary>
    public class Face
    {
        public List<int> Indices { get; set; } = new List<int>();
    }
}
