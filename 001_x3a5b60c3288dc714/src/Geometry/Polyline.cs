using System.Collections.Generic;
using System.Linq;
using Geometry.Operations;

namespace Geometry
{
    /// <summary>
    /// Straight segments through Points in order. It is closed when its last point repeats the
    /// first.
    /// </summary>
    public class Polyline : Curve2, IPointSequence
    {
        public List<Point2D> Points { get; set; } = new List<Point2D>();

        public List<Point2D> GetControlPoints() => Points;

        public void SetControlPoints(List<Point2D> points) => Points = points;

        public IEnumerable<LineSegment> GetCurves() => Converter.GetSegments(this);

        public override Point2D GetStartPoint() => Points.FirstOrDefault();

        public override Point2D GetEndPoint() => Points.LastOrDefault();
    }
}
