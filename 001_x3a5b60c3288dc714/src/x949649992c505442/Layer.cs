using System.Collections.Generic;
using xf21e3c166a23d2d0;

namespace x949649992c505442
{
    /// <summary>
    /// A layer holding path markers (cNr).
    /// </summary>
    public class Layer
    {
        public List<IPathMarker> cNr { get; set; } = new List<IPathMarker>();
    }
}
