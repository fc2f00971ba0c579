using System.Collections.Generic;
using Geometry;

namespace Assemblies
{
    /// <summary>
    /// A layer holding path markers (cNr).
    /// </summary>
    public class Layer
    {
        public List<IPathMarker> cNr { get; set; } = new List<IPathMarker>();
    }
}
