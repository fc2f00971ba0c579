using System.Collections.Generic;
using System.Linq;

namespace Geometry
{
    /// <summary>
    /// A NURBS curve: control points with their weights, and the knot vector without its first
    /// and last knot. The curve is clamped, so it starts and ends on its end control points.
    /// </summary>
    public class PathData : Curve2
    {
        public List<Point2D> ControlPoints { get; set; } = new List<Point2D>();

        public List<double> Knots { get; set; } = new List<double>();

        public List<double> Weights { get; set; } = new List<double>();

        public override Point2D GetStartPoint() => ControlPoints.FirstOrDefault();

        public override Point2D GetEndPoint() => ControlPoints.LastOrDefault();
    }
}
