using System.Collections.Generic;
using Geometry;

namespace Solids
{
    /// <summary>
    /// A solid given by the corner Points of its outline.
    /// </summary>
    public class Solid : Container
    {
        public List<Point2D> Points { get; set; } = new List<Point2D>();
    }

    /// <summary>
    /// A flat solid: its curves are the closed outline.
    /// </summary>
    public class Polygon : Solid
    {
    }
}
