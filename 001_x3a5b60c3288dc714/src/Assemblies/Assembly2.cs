using System.Collections.Generic;
using Display;
using Assemblies;
using Geometry;

namespace Assemblies
{
    /// <summary>
    /// An assembly holding path markers (CWq); displayed, it is its main item cli joined to the
    /// pairs clJ.
    /// </summary>
    public class Assembly2 : DisplayItem
    {
        public List<IPathMarker> CWq { get; set; } = new List<IPathMarker>();

        public DisplayItem cli { get; set; }

        public List<Pair> clJ { get; set; } = new List<Pair>();
    }
}
