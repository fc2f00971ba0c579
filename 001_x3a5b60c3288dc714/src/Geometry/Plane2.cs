using System.Collections.Generic;
using Display;

namespace Geometry
{
    /// <summary>
    /// An infinite plane through Origin with the given Normal. As a displayed patch it also has a
    /// Center and the Vertices round it.
    /// </summary>
    public class Plane2 : DisplayItem
    {
        public Point2D Origin { get; set; }

        public Vector Normal { get; set; }

        public Vertex Center { get; set; }

        public List<Vertex> Vertices { get; set; }

        /// <summary>
        /// The world XY plane through the origin; a new instance on each call.
        /// </summary>
        public static Plane2 Default => new Plane2 { Origin = new Point2D(), Normal = Vector.BasisZ };
    }
}
