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

        public Angle XAxis { get; set; } = Angle.BasisX;

        public Angle YAxis { get; set; } = new Angle { Y = 1d };

        public Angle ZAxis => Converter.Unit(Converter.Cross(XAxis, YAxis));
    }
}
