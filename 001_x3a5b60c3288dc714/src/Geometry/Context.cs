using Geometry.Operations;

namespace Geometry
{
    /// <summary>
    /// A frame: an origin and two square axes. A new frame is the world frame. ZAxis is the unit
    /// normal, X axis × Y axis.
    /// </summary>
    public class Context
    {
        public Point2D Origin { get; set; } = new Point2D();

        public Vector XAxis { get; set; } = Vector.BasisX;

        public Vector YAxis { get; set; } = new Vector { Y = 1d };

        public Vector ZAxis => Converter.Unit(Converter.Cross(XAxis, YAxis));
    }
}
