using System;
using System.Collections.Generic;
using System.Linq;
using Geometry;

namespace Geometry.Operations
{
    /// <summary>
    /// Queries on points, vectors and curves: lengths, distances, angles, intersections and
    /// containment. Tolerances are lengths, and points closer than one count as the same point.
    /// </summary>
    public static class Converter
    {
        #region Vectors
        internal static double Dot(Vector first, Vector second) => first.X * second.X + first.Y * second.Y + first.Z * second.Z;

        internal static Vector Cross(Vector first, Vector second) => new Vector
        {
            X = first.Y * second.Z - first.Z * second.Y,
            Y = first.Z * second.X - first.X * second.Z,
            Z = first.X * second.Y - first.Y * second.X
        };

        internal static double Length(Vector vector) => Math.Sqrt(Dot(vector, vector));

        /// <summary>
        /// The vector scaled to length 1; a zero vector stays zero.
        /// </summary>
        internal static Vector Unit(Vector vector)
        {
            double length = Length(vector);
            return length > 0d ? vector * (1d / length) : new Vector();
        }

        /// <summary>
        /// A frame at origin whose normal is the given one. Its X axis is the world X axis, or the
        /// world Y axis for a normal close to X, made square to the normal.
        /// </summary>
        internal static Context Frame(Point2D origin, Vector normal)
        {
            var z = Unit(normal);
            var seed = Math.Abs(z.X) < 0.9 ? Vector.BasisX : new Vector { Y = 1d };
            var x = Unit(seed + z * -Dot(seed, z));
            return new Context { Origin = origin, XAxis = x, YAxis = Cross(z, x) };
        }

        /// <summary>
        /// The angle from first to second, turning about normal, in [0, 2π).
        /// </summary>
        public static double AngleOnPlane(Vector first, Vector second, Vector normal)
        {
            var axis = Unit(normal);
            double angle = Math.Atan2(Dot(Cross(first, second), axis), Dot(first + axis * -Dot(first, axis), second + axis * -Dot(second, axis)));
            return angle < 0d ? angle + 2d * Math.PI : angle;
        }

        public static bool AreEqual(Vector first, Vector second, double tolerance) =>
            first != null && second != null && Length(first + -second) <= tolerance;

        /// <summary>
        /// The unit normal of a run of points, turning counter-clockwise about it (Newell's
        /// method); null when the points enclose no area.
        /// </summary>
        public static Vector GetNormal(IPointSequence sequence, double tolerance)
        {
            var points = sequence.Points;
            var normal = new Vector();
            for (int i = 0; i < points.Count; i++)
            {
                var a = points[i];
                var b = points[(i + 1) % points.Count];
                normal.X += (a.Y - b.Y) * (a.Z + b.Z);
                normal.Y += (a.Z - b.Z) * (a.X + b.X);
                normal.Z += (a.X - b.X) * (a.Y + b.Y);
            }
            return Length(normal) > tolerance * tolerance ? Unit(normal) : null;
        }

        /// <summary>
        /// 1 when the vectors point the same way, -1 when opposite, 0 when they are not parallel
        /// within tolerance (the sine of the angle between them) or either is zero.
        /// </summary>
        public static int ParallelSign(Vector first, Vector second, double tolerance)
        {
            var a = Unit(first);
            var b = Unit(second);
            if (Length(a) == 0d || Length(b) == 0d || Length(Cross(a, b)) > tolerance) return 0;
            return Dot(a, b) > 0d ? 1 : -1;
        }
        #endregion

        #region Points
        public static bool AreEqual(Point2D first, Point2D second, double tolerance) =>
            first != null && second != null && Distance(first, second) <= tolerance;

        public static double Distance(Point2D first, Point2D second) => Math.Sqrt(DistanceSquared(first, second));

        public static double DistanceSquared(Point2D first, Point2D second)
        {
            double x = first.X - second.X, y = first.Y - second.Y, z = first.Z - second.Z;
            return x * x + y * y + z * z;
        }

        /// <summary>
        /// The distance from a point to a plane.
        /// </summary>
        public static double Distance(Point2D point, Plane2 plane) => Math.Abs(Dot(point - plane.Origin, Unit(plane.Normal)));

        public static BoundingBox Bounds(Polyline polyline) => new BoundingBox
        {
            Min = new Point2D { X = polyline.Points.Min(p => p.X), Y = polyline.Points.Min(p => p.Y), Z = polyline.Points.Min(p => p.Z) },
            Max = new Point2D { X = polyline.Points.Max(p => p.X), Y = polyline.Points.Max(p => p.Y), Z = polyline.Points.Max(p => p.Z) }
        };

        /// <summary>
        /// The plan area of a box, in X and Y.
        /// </summary>
        public static double Area(BoundingBox box) => (box.Max.X - box.Min.X) * (box.Max.Y - box.Min.Y);

        /// <summary>
        /// The box round a curve, arcs taken through their tessellation.
        /// </summary>
        public static BoundingBox Bounds(Curve2 curve) => Bounds(CurveOps.Tessellate(new CompositePath { Segments = { curve } }, Tolerances.SmallTolerance, 100));
        #endregion

        #region Curves
        public static Point2D GetStartPoint(Curve2 curve) => curve.GetStartPoint();

        public static Point2D GetEndPoint(Curve2 curve) => curve.GetEndPoint();

        public static Point2D StartPoint(Curve2 curve) => curve.GetStartPoint();

        public static Point2D EndPoint(Curve2 curve) => curve.GetEndPoint();

        public static double GetLength(LineSegment line) => Distance(line.Start, line.End);

        public static double SegmentLength(LineSegment line) => GetLength(line);

        public static double GetLength(ArcData arc) => arc.GetArcLength();

        public static double Length(Curve2 curve) => curve switch
        {
            LineSegment line => GetLength(line),
            ArcData arc => GetLength(arc),
            Polyline polyline => GetSegments(polyline).Sum(GetLength),
            CompositePath path => path.Segments.Sum(Length),
            _ => 0d
        };

        public static Vector GetDirection(LineSegment line, double tolerance) => Unit(line.End - line.Start);

        public static Point2D GetMidpoint(LineSegment line, double tolerance) => line.Start + (line.End - line.Start) * 0.5;

        /// <summary>
        /// The signed angle from the first line's direction to the second's, about normal, in
        /// (-π, π].
        /// </summary>
        public static double SignedAngle(LineSegment first, LineSegment second, Vector normal)
        {
            var a = GetDirection(first, 0d);
            var b = GetDirection(second, 0d);
            return Math.Atan2(Dot(Cross(a, b), Unit(normal)), Dot(a, b));
        }

        public static bool IsPointOnSegment(LineSegment line, Point2D point, double tolerance) =>
            Distance(point, ClosestPoint(line, point)) <= tolerance;

        private static Point2D ClosestPoint(LineSegment line, Point2D point)
        {
            var direction = line.End - line.Start;
            double lengthSquared = Dot(direction, direction);
            double t = lengthSquared > 0d ? Math.Clamp(Dot(point - line.Start, direction) / lengthSquared, 0d, 1d) : 0d;
            return line.Start + direction * t;
        }

        /// <summary>
        /// Where two segments meet, or with infinite set, the lines through them. Segments that
        /// overlap along one line give the ends of the overlap; parallel infinite lines give none.
        /// </summary>
        public static IEnumerable<Point2D> Intersect(LineSegment first, LineSegment second, bool infinite, double tolerance)
        {
            var d1 = first.End - first.Start;
            var d2 = second.End - second.Start;
            var r = first.Start - second.Start;
            double a = Dot(d1, d1), e = Dot(d2, d2), b = Dot(d1, d2), c = Dot(d1, r), f = Dot(d2, r);
            if (a == 0d || e == 0d) return new List<Point2D>();
            if (Length(Cross(Unit(d1), Unit(d2))) <= Tolerances.VerySmallTolerance)
            {
                if (infinite) return new List<Point2D>();
                var ends = new[] { first.Start, first.End }.Where(p => IsPointOnSegment(second, p, tolerance))
                    .Concat(new[] { second.Start, second.End }.Where(p => IsPointOnSegment(first, p, tolerance)));
                return PointSequence.RemoveDuplicates(ends.ToList(), tolerance);
            }
            double s = (b * f - c * e) / (a * e - b * b);
            double t = (b * s + f) / e;
            if (!infinite)
            {
                double slackFirst = tolerance / Math.Sqrt(a), slackSecond = tolerance / Math.Sqrt(e);
                if (s < -slackFirst || s > 1d + slackFirst || t < -slackSecond || t > 1d + slackSecond) return new List<Point2D>();
                s = Math.Clamp(s, 0d, 1d);
                t = Math.Clamp(t, 0d, 1d);
            }
            var point = first.Start + d1 * s;
            return Distance(point, second.Start + d2 * t) <= tolerance ? new List<Point2D> { point } : new List<Point2D>();
        }

        /// <summary>
        /// The least distance between two curves, measured between their tessellations.
        /// </summary>
        public static double Distance(Curve2 first, Curve2 second, double tolerance)
        {
            var firstSegments = GetSegments(CurveOps.Tessellate(new CompositePath { Segments = { first } }, tolerance, 100)).ToList();
            var secondSegments = GetSegments(CurveOps.Tessellate(new CompositePath { Segments = { second } }, tolerance, 100)).ToList();
            double distance = double.MaxValue;
            foreach (var a in firstSegments)
                foreach (var b in secondSegments)
                    distance = Math.Min(distance, SegmentDistance(a, b));
            return distance;
        }

        private static double SegmentDistance(LineSegment first, LineSegment second)
        {
            var d1 = first.End - first.Start;
            var d2 = second.End - second.Start;
            var r = first.Start - second.Start;
            double a = Dot(d1, d1), e = Dot(d2, d2), f = Dot(d2, r), s = 0d, t = 0d;
            if (a == 0d && e == 0d) return Distance(first.Start, second.Start);
            if (a == 0d) t = Math.Clamp(f / e, 0d, 1d);
            else
            {
                double c = Dot(d1, r);
                if (e == 0d) s = Math.Clamp(-c / a, 0d, 1d);
                else
                {
                    double b = Dot(d1, d2), denominator = a * e - b * b;
                    s = denominator != 0d ? Math.Clamp((b * f - c * e) / denominator, 0d, 1d) : 0d;
                    t = (b * s + f) / e;
                    if (t < 0d) { t = 0d; s = Math.Clamp(-c / a, 0d, 1d); }
                    else if (t > 1d) { t = 1d; s = Math.Clamp((b - c) / a, 0d, 1d); }
                }
            }
            return Distance(first.Start + d1 * s, second.Start + d2 * t);
        }
        #endregion

        #region Arcs
        public static Point2D GetArcStart(ArcData arc) => arc.GetStartPoint();

        public static Point2D GetArcEnd(ArcData arc) => arc.GetEndPoint();

        public static Point2D GetCenter(ArcData arc, double tolerance) => arc.Context.Origin;

        public static double GetRadius(ArcData arc) => arc.Radius;

        /// <summary>
        /// How far round the arc a point lies, from 0 at its start to 1 at its end. A point just
        /// before the start, within tolerance, gives 0 rather than nearly a full turn.
        /// </summary>
        public static double GetNormalizedParameter(ArcData arc, Point2D point, double tolerance)
        {
            if (arc.Sweep == 0d) return 0d;
            double offset = TurnFromStart(arc, point);
            if (offset > Math.Abs(arc.Sweep) && (2d * Math.PI - offset) * arc.Radius <= tolerance) offset -= 2d * Math.PI;
            return offset / Math.Abs(arc.Sweep);
        }

        /// <summary>
        /// The distance from a point to the nearest point of the arc.
        /// </summary>
        public static double Distance(Point2D point, ArcData arc)
        {
            var offset = point - arc.Context.Origin;
            var normal = arc.Context.ZAxis;
            double height = Dot(offset, normal);
            if (!IsWithinSweep(arc, point, 0d))
                return Math.Min(Distance(point, arc.GetStartPoint()), Distance(point, arc.GetEndPoint()));
            double radial = Length(offset + normal * -height) - arc.Radius;
            return Math.Sqrt(radial * radial + height * height);
        }

        /// <summary>
        /// Where a segment crosses or touches the arc. The segment is taken in the arc's plane;
        /// crossings off the plane by more than tolerance are left out.
        /// </summary>
        public static IEnumerable<Point2D> IntersectArc(ArcData arc, LineSegment line, double tolerance)
        {
            var hits = new List<Point2D>();
            var origin = arc.Context.Origin;
            double u0 = Dot(line.Start - origin, arc.Context.XAxis), v0 = Dot(line.Start - origin, arc.Context.YAxis);
            double du = Dot(line.End - origin, arc.Context.XAxis) - u0, dv = Dot(line.End - origin, arc.Context.YAxis) - v0;
            double a = du * du + dv * dv;
            if (a == 0d) return hits;
            double b = 2d * (u0 * du + v0 * dv), c = u0 * u0 + v0 * v0 - arc.Radius * arc.Radius;
            double discriminant = b * b - 4d * a * c;
            if (discriminant < 0d)
            {
                // A line that misses the circle by no more than tolerance touches it.
                if (Math.Abs(Math.Abs(u0 * dv - v0 * du) / Math.Sqrt(a) - arc.Radius) > tolerance) return hits;
                discriminant = 0d;
            }
            double root = Math.Sqrt(discriminant), slack = tolerance / Math.Sqrt(a);
            foreach (double t in root == 0d ? new[] { -b / (2d * a) } : new[] { (-b - root) / (2d * a), (-b + root) / (2d * a) })
            {
                if (t < -slack || t > 1d + slack) continue;
                var point = line.Start + (line.End - line.Start) * t;
                if (Math.Abs(Dot(point - origin, arc.Context.ZAxis)) <= tolerance && IsWithinSweep(arc, point, tolerance)) hits.Add(point);
            }
            return hits;
        }

        /// <summary>
        /// The turn about the centre from the arc's start to the point, taken the way the arc
        /// runs, in [0, 2π).
        /// </summary>
        private static double TurnFromStart(ArcData arc, Point2D point)
        {
            var offset = point - arc.Context.Origin;
            double angle = Math.Atan2(Dot(offset, arc.Context.YAxis), Dot(offset, arc.Context.XAxis));
            double turn = (arc.Sweep >= 0d ? angle - arc.StartAngle : arc.StartAngle - angle) % (2d * Math.PI);
            return turn < 0d ? turn + 2d * Math.PI : turn;
        }

        private static bool IsWithinSweep(ArcData arc, Point2D point, double tolerance)
        {
            double turn = TurnFromStart(arc, point);
            double slack = arc.Radius > 0d ? tolerance / arc.Radius : 0d;
            return turn <= Math.Abs(arc.Sweep) + slack || turn >= 2d * Math.PI - slack;
        }
        #endregion

        #region Polylines and paths
        public static List<Point2D> GetPoints(Polyline polyline) => new List<Point2D>(polyline.Points);

        public static IEnumerable<LineSegment> GetSegments(Polyline polyline)
        {
            for (int i = 1; i < polyline.Points.Count; i++)
                yield return new LineSegment { Start = polyline.Points[i - 1], End = polyline.Points[i] };
        }

        public static IEnumerable<LineSegment> GetCurves(Polyline polyline) => GetSegments(polyline);

        public static IEnumerable<LineSegment> SubParts(Polyline polyline) => GetSegments(polyline);

        /// <summary>
        /// The curves of a path in order, with nested paths and polylines taken apart into their
        /// own curves and segments.
        /// </summary>
        public static IEnumerable<Curve2> GetCurves(CompositePath path)
        {
            foreach (var curve in path.Segments)
            {
                if (curve is CompositePath inner)
                    foreach (var part in GetCurves(inner)) yield return part;
                else if (curve is Polyline polyline)
                    foreach (var segment in GetSegments(polyline)) yield return segment;
                else
                    yield return curve;
            }
        }

        public static IEnumerable<Curve2> SubParts(CompositePath path) => GetCurves(path);

        public static IEnumerable<Curve2> GetSegments(CompositePath path) => GetCurves(path);

        /// <summary>
        /// The area the points enclose, measured in their own plane; 0 when they enclose none.
        /// </summary>
        public static double GetArea(Polyline polyline, double tolerance)
        {
            var normal = GetNormal(polyline, tolerance);
            if (normal == null) return 0d;
            var points = polyline.Points;
            double sum = 0d;
            for (int i = 0; i < points.Count; i++)
                sum += Dot(Cross(points[i].GetVectorData(), points[(i + 1) % points.Count].GetVectorData()), normal);
            return Math.Abs(sum) / 2d;
        }

        /// <summary>
        /// A clamped curve has as many knots as control points plus the degree plus one; two fewer
        /// are stored, so the degree is the stored knot count less the control point count plus one.
        /// </summary>
        public static int GetDegree(PathData path) => path.Knots.Count - path.ControlPoints.Count + 1;

        /// <summary>
        /// A curve that cannot be built: fewer than two control points, a weight missing or left
        /// over, a degree below 1 or not below the control point count, or knots that go down.
        /// </summary>
        public static bool IsUnsupported(PathData path)
        {
            int degree = GetDegree(path);
            return path.ControlPoints.Count < 2 || path.Weights.Count != path.ControlPoints.Count
                || degree < 1 || degree >= path.ControlPoints.Count
                || path.Knots.Zip(path.Knots.Skip(1), (a, b) => b < a).Any(down => down);
        }

        public static List<Curve2> GetCurveList(CompositePath path) => GetCurves(path).ToList();

        /// <summary>
        /// The curve read at a parameter running from 0 at its start to span at its end, in
        /// proportion to the distance along it and held to its ends: Value is the height of that
        /// point above the plane, Derivatives its rate of change per unit of parameter.
        /// </summary>
        public static CurveValue Evaluate(Curve2 curve, double parameter, double span, Plane2 plane, double tolerance)
        {
            var points = CurveOps.Tessellate(new CompositePath { Segments = { curve } }, tolerance, 100).Points;
            var normal = Unit(plane.Normal);
            double total = GetSegments(new Polyline { Points = points }).Sum(GetLength);
            double along = Math.Clamp(parameter / span, 0d, 1d) * total;
            for (int i = 1; i < points.Count; i++)
            {
                var step = points[i] - points[i - 1];
                double stepLength = Length(step);
                if (along > stepLength && i < points.Count - 1)
                {
                    along -= stepLength;
                    continue;
                }
                double t = stepLength > 0d ? Math.Min(along / stepLength, 1d) : 0d;
                double rate = stepLength > 0d ? Dot(step, normal) / stepLength * total / span : 0d;
                return new CurveValue { Value = Dot(points[i - 1] + step * t - plane.Origin, normal), Derivatives = new[] { rate } };
            }
            return new CurveValue { Value = points.Count > 0 ? Dot(points[0] - plane.Origin, normal) : 0d, Derivatives = new[] { 0d } };
        }

        public static bool IsClosed(Polyline polyline, double tolerance) =>
            polyline.Points.Count > 2 && AreEqual(polyline.Points[0], polyline.Points[polyline.Points.Count - 1], tolerance);

        public static bool IsClosed(CompositePath path, double tolerance) =>
            path.Segments.Count > 0 && AreEqual(path.GetStartPoint(), path.GetEndPoint(), tolerance);

        public static bool IsPlanar(Polyline polyline, double tolerance)
        {
            var normal = GetNormal(polyline, tolerance);
            return normal == null || polyline.Points.All(p => Math.Abs(Dot(p - polyline.Points[0], normal)) <= tolerance);
        }

        public static bool LiesOnPlane(Polyline polyline, Plane2 plane, double tolerance) =>
            polyline.Points.All(p => Distance(p, plane) <= tolerance);

        /// <summary>
        /// Whether a closed outline holds every point: each must lie in the outline's plane and
        /// inside it, or on its edge when onEdge is set. An outline enclosing no area holds none.
        /// </summary>
        public static bool ContainsPoints(Polyline region, List<Point2D> points, bool onEdge, double tolerance)
        {
            var normal = GetNormal(region, tolerance);
            if (normal == null) return false;
            var edges = GetSegments(region).ToList();
            if (!IsClosed(region, tolerance)) edges.Add(new LineSegment { Start = region.Points[region.Points.Count - 1], End = region.Points[0] });
            // The test runs in the two world axes the outline's plane leans on least.
            int drop = Math.Abs(normal.X) >= Math.Abs(normal.Y) && Math.Abs(normal.X) >= Math.Abs(normal.Z) ? 0 : Math.Abs(normal.Y) >= Math.Abs(normal.Z) ? 1 : 2;
            Func<Point2D, (double U, double V)> flat = p => drop == 0 ? (p.Y, p.Z) : drop == 1 ? (p.Z, p.X) : (p.X, p.Y);
            foreach (var point in points)
            {
                if (Math.Abs(Dot(point - region.Points[0], normal)) > tolerance) return false;
                if (edges.Any(e => IsPointOnSegment(e, point, tolerance)))
                {
                    if (!onEdge) return false;
                    continue;
                }
                var p = flat(point);
                bool inside = false;
                foreach (var edge in edges)
                {
                    var a = flat(edge.Start);
                    var b = flat(edge.End);
                    if ((a.V > p.V) != (b.V > p.V) && p.U < (b.U - a.U) * (p.V - a.V) / (b.V - a.V) + a.U) inside = !inside;
                }
                if (!inside) return false;
            }
            return true;
        }

        /// <summary>
        /// Whether two segments that do not follow one another cross or touch.
        /// </summary>
        public static bool IsSelfIntersecting(Polyline polyline, double tolerance)
        {
            var segments = GetSegments(polyline).ToList();
            bool closed = IsClosed(polyline, tolerance);
            for (int i = 0; i < segments.Count; i++)
                for (int j = i + 2; j < segments.Count; j++)
                    if (!(closed && i == 0 && j == segments.Count - 1) && Intersect(segments[i], segments[j], false, tolerance).Any())
                        return true;
            return false;
        }

        public static bool IsSelfIntersecting(CompositePath path, double tolerance) =>
            IsSelfIntersecting(CurveOps.Tessellate(path, tolerance, 100), tolerance);

        /// <summary>
        /// An affine transform that does not collapse space: its last row is (0, 0, 0, 1) and its
        /// 3×3 part has a determinant away from zero.
        /// </summary>
        public static bool IsValidTransform(Matrix4 transform, double tolerance)
        {
            var m = transform?.Values;
            if (m == null || m.GetLength(0) != 4 || m.GetLength(1) != 4) return false;
            if (Math.Abs(m[3, 0]) > tolerance || Math.Abs(m[3, 1]) > tolerance || Math.Abs(m[3, 2]) > tolerance || Math.Abs(m[3, 3] - 1d) > tolerance) return false;
            double determinant = m[0, 0] * (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1]) - m[0, 1] * (m[1, 0] * m[2, 2] - m[1, 2] * m[2, 0]) + m[0, 2] * (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0]);
            return Math.Abs(determinant) > tolerance;
        }

        /// <summary>
        /// The items of a collection without its null entries; a null collection gives none.
        /// </summary>
        public static IEnumerable<T> WithoutNulls<T>(IEnumerable<T> items) => items?.Where(x => x != null) ?? Enumerable.Empty<T>();
        #endregion
    }
}
