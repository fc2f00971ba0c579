using Geometry;
using Display;

namespace Regions
{
    /// <summary>
    /// A region between two boundaries: the outline cSE of clj and the outline cSc of clK.
    /// </summary>
    public class Bounds : DisplayItem
    {
        public Boundary clj { get; set; }

        public Boundary clK { get; set; }
    }

    /// <summary>
    /// One side of a bounds, with its two outline curves cSE and cSc.
    /// </summary>
    public class Boundary
    {
        public Curve2 cSE { get; set; }

        public Curve2 cSc { get; set; }
    }
}
