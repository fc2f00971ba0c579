using System.Collections.Generic;
using Geometry;

namespace Computation
{
    /// <summary>
    /// A surface swept through its Curves, one copy of a face outline per sample, in order.
    /// </summary>
    public class SweptSurface : Shape
    {
        public List<Curve2> Curves { get; set; } = new List<Curve2>();
    }
}
