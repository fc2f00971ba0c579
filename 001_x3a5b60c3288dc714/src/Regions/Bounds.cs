using Geometry;
using Display;

namespace Regions
{
    /// <summary>
    /// A region between two boundaries: the first outline of First and the second outline of Second.
    /// </summary>
    public class Bounds : DisplayItem
    {
        public Boundary First { get; set; }

        public Boundary Second { get; set; }
    }

    /// <summary>
    /// One side of a bounds, with its two outline curves.
    /// </summary>
    public class Boundary
    {
        public Curve2 FirstOutline { get; set; }

        public Curve2 SecondOutline { get; set; }
    }
}
