using System.Collections.Generic;
using Display;
using Assemblies;
using Geometry;

namespace Assemblies
{
    /// <summary>
    /// An assembly holding PathMarkers; displayed, it is its MainItem joined to the Pairs.
    /// </summary>
    public class Assembly2 : DisplayItem
    {
        public List<IPathMarker> PathMarkers { get; set; } = new List<IPathMarker>();

        public DisplayItem MainItem { get; set; }

        public List<Pair> Pairs { get; set; } = new List<Pair>();
    }
}
