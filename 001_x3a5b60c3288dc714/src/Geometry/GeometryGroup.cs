using System.Collections.Generic;

namespace Geometry
{
    /// <summary>
    /// Several shapes held together as one.
    /// </summary>
    public class GeometryGroup : Shape
    {
        public List<Shape> Children { get; set; } = new List<Shape>();
    }
}
