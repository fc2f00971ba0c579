using System.Collections.Generic;
using System.Linq;
using Geometry;

namespace Geometry.Operations
{
    /// <summary>
    /// Makes points, vectors, planes and curves.
    /// </summary>
    public static class Builder
    {
        public static Point2D CreatePoint(double x, double y, double z) => new Point2D { X = x, Y = y, Z = z };

        /// <summary>
        /// The vector from start to end.
        /// </summary>
        public static Vector CreateVector(Point2D start, Point2D end) => end - start;

        public static Plane2 CreatePlane(Point2D origin, Vector normal) => new Plane2 { Origin = origin, Normal = normal };

        public static LineSegment CreateLine(Point2D start, Point2D end) => new LineSegment { Start = start, End = end };

        public static LineSegment CreateBound(Point2D start, Point2D end) => CreateLine(start, end);

        public static Polyline CreatePolyline(List<Point2D> points) => new Polyline { Points = new List<Point2D>(points) };

        /// <summary>
        /// A polyline through the lines' ends in order. A line that starts where the one before
        /// ended adds only its end; one that starts elsewhere adds both ends, so the gap is bridged.
        /// </summary>
        public static Polyline CreatePolyline(List<LineSegment> lines)
        {
            var points = new List<Point2D>();
            foreach (var line in lines)
            {
                if (points.Count == 0 || !Converter.AreEqual(points[points.Count - 1], line.Start, Tolerances.VerySmallTolerance)) points.Add(line.Start);
                points.Add(line.End);
            }
            return new Polyline { Points = points };
        }

        public static Polyline CreatePolycurve(List<LineSegment> lines) => CreatePolyline(lines);

        /// <summary>
        /// The arc from start through middle to end, turning the way the three points run. Its
        /// frame has its X axis towards start, so StartAngle is 0 and EndAngle is the sweep. Three
        /// points within tolerance of one line give null.
        /// </summary>
        public static ArcData CreateArc(Point2D start, Point2D middle, Point2D end, double tolerance)
        {
            var a = middle - start;
            var b = end - start;
            var normal = Converter.Cross(a, b);
            double chord = Converter.Length(b);
            if (chord <= tolerance || Converter.Length(normal) / chord <= tolerance) return null;
            // Circumcentre of the triangle start, middle, end.
            var center = start + Converter.Cross(b * Converter.Dot(a, a) + a * -Converter.Dot(b, b), normal) * (1d / (2d * Converter.Dot(normal, normal)));
            var axis = Converter.Unit(normal);
            var x = Converter.Unit(start - center);
            var frame = new Context { Origin = center, XAxis = x, YAxis = Converter.Cross(axis, x) };
            return new ArcData { Context = frame, Radius = Converter.Distance(center, start), StartAngle = 0d, EndAngle = Converter.AngleOnPlane(x, end - center, axis) };
        }

        /// <summary>
        /// The arc of the given radius about the frame's origin, between two angles measured in the
        /// frame.
        /// </summary>
        public static ArcData CreateArc(Context frame, double radius, double startAngle, double endAngle) =>
            new ArcData { Context = frame, Radius = radius, StartAngle = startAngle, EndAngle = endAngle };

        /// <summary>
        /// A frame at origin with the two axes scaled to length 1.
        /// </summary>
        public static Context CreateContext(Point2D origin, Vector xAxis, Vector yAxis) =>
            new Context { Origin = origin, XAxis = Converter.Unit(xAxis), YAxis = Converter.Unit(yAxis) };

        public static CircleData CreateCircle(Point2D center, Vector normal, double radius) =>
            new CircleData { Center = center, Normal = normal, Radius = radius };

        /// <summary>
        /// The shapes held as one group; no shapes give an empty group.
        /// </summary>
        public static GeometryGroup CreateGroup(IEnumerable<Shape> shapes) =>
            new GeometryGroup { Children = shapes?.ToList() ?? new List<Shape>() };
    }
}
