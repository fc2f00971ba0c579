using System.Collections.Generic;
using x1fdc9f931fe6afce;
using x4386cf779933a7a6;
using xf21e3c166a23d2d0;

namespace x949649992c505442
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
