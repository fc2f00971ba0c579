using System.Collections.Generic;
using xf21e3c166a23d2d0;

namespace x949649992c505442
{
    /// <summary>
    /// An assembly holding path markers (CWq).
    /// </summary>
    public class Assembly2
    {
        public List<IPathMarker> CWq { get; set; } = new List<IPathMarker>();
    }
}
