using System.Collections.Generic;
using Geometry;

namespace Assemblies
{
    /// <summary>
    /// A layer holding PathMarkers.
    /// </summary>
    public class Layer
    {
        public List<IPathMarker> PathMarkers { get; set; } = new List<IPathMarker>();
    }
}
