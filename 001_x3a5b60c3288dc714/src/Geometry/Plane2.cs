using System.Collections.Generic;
using Display;

namespace Geometry
{
    /// <summary>
    /// An infinite plane through Cry with the normal CrZ. As a displayed patch it also has a centre
    /// clm and the vertices clN round it.
    /// </summary>
    public class Plane2 : DisplayItem
    {
        public Point2D Cry { get; set; }

        public Angle CrZ { get; set; }

        public Angle Normal => CrZ;

        public Vertex clm { get; set; }

        public List<Vertex> clN { get; set; }

        /// <summary>
        /// The world XY plane through the origin; a new instance on each call.
        /// </summary>
        public static Plane2 Default => new Plane2 { Cry = new Point2D(), CrZ = Angle.BasisZ };
    }
}
