using System;
using System.Collections.Generic;
using System.Linq;
using Geometry;

namespace Geometry.Operations
{
    /// <summary>
    /// Operations that make new geometry from old: moving, turning, projecting, splitting, joining
    /// and tessellating. The inputs are left unchanged.
    /// </summary>
    public static class CurveOps
    {
        #region Vectors and points
        public static Vector Normalize(Vector vector) => Converter.Unit(vector);

        public static Vector ToUnitVector(Vector vector) => Normalize(vector);

        /// <summary>
        /// Turns a vector by angle radians about axis, counter-clockwise seen from the axis tip.
        /// </summary>
        public static Vector Rotate(Vector vector, double angle, Vector axis)
        {
            var k = Converter.Unit(axis);
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            return vector * cos + Converter.Cross(k, vector) * sin + k * (Converter.Dot(k, vector) * (1d - cos));
        }

        public static Point2D Move(Point2D point, Vector vector) => point + vector;

        public static Curve2 Move(Curve2 curve, Vector vector) => Map(curve, p => p + vector);

        public static Curve2 Transform(Curve2 curve, Matrix4 transform) => Map(curve, p => Transform(p, transform));

        public static Point2D Transform(Point2D point, Matrix4 transform)
        {
            var m = transform.Values;
            return new Point2D
            {
                X = m[0, 0] * point.X + m[0, 1] * point.Y + m[0, 2] * point.Z + m[0, 3],
                Y = m[1, 0] * point.X + m[1, 1] * point.Y + m[1, 2] * point.Z + m[1, 3],
                Z = m[2, 0] * point.X + m[2, 1] * point.Y + m[2, 2] * point.Z + m[2, 3]
            };
        }

        /// <summary>
        /// The foot of the point on the plane.
        /// </summary>
        public static Point2D Project(Point2D point, Plane2 plane)
        {
            var normal = Converter.Unit(plane.Normal);
            return point + normal * -Converter.Dot(point - plane.Origin, normal);
        }
        #endregion

        #region Curves
        /// <summary>
        /// The curve projected onto the plane. Arcs are carried through three of their points, so
        /// an arc stays an arc when its plane is parallel to the target.
        /// </summary>
        public static T Project<T>(T curve, Plane2 plane) where T : Curve2 =>
            (T)Map(curve, p => Project(p, plane));

        public static Polyline ProjectToPlane(Polyline polyline, Plane2 plane) => Project(polyline, plane);

        /// <summary>
        /// The geometry carried from one frame to another: it keeps its place relative to the
        /// frame, so geometry drawn in the world frame lands on the target frame.
        /// </summary>
        public static T ChangeFrame<T>(T geometry, Context from, Context to) where T : Curve2
        {
            var fromNormal = from.ZAxis;
            var toNormal = to.ZAxis;
            return (T)Map(geometry, p =>
            {
                var offset = p - from.Origin;
                return to.Origin + to.XAxis * Converter.Dot(offset, from.XAxis) + to.YAxis * Converter.Dot(offset, from.YAxis) + toNormal * Converter.Dot(offset, fromNormal);
            });
        }

        public static ArcData Reverse(ArcData arc) =>
            new ArcData { Context = arc.Context, Radius = arc.Radius, StartAngle = arc.EndAngle, EndAngle = arc.StartAngle };

        /// <summary>
        /// The line lengthened by startLength before its start and endLength past its end; with
        /// proportional set the lengths are fractions of the line's length. A line shorter than
        /// tolerance has no direction and is returned as it is.
        /// </summary>
        public static LineSegment Extend(LineSegment line, double startLength, double endLength, bool proportional, double tolerance)
        {
            double length = Converter.GetLength(line);
            if (length <= tolerance) return new LineSegment { Start = line.Start, End = line.End };
            if (proportional)
            {
                startLength *= length;
                endLength *= length;
            }
            var direction = Converter.GetDirection(line, tolerance);
            return new LineSegment { Start = line.Start + direction * -startLength, End = line.End + direction * endLength };
        }

        /// <summary>
        /// The line cut at each point that lies on it, in order from its start. Points at its ends
        /// or within tolerance of another cut make no piece.
        /// </summary>
        public static List<LineSegment> SplitAt(LineSegment line, List<Point2D> points, double tolerance)
        {
            var direction = line.End - line.Start;
            double length = Converter.Length(direction);
            var pieces = new List<LineSegment>();
            if (length <= tolerance)
            {
                pieces.Add(line);
                return pieces;
            }
            var cuts = points.Where(p => Converter.IsPointOnSegment(line, p, tolerance))
                .Select(p => Converter.Dot(p - line.Start, direction) / length)
                .Where(d => d > tolerance && d < length - tolerance)
                .OrderBy(d => d);
            var start = line.Start;
            double last = 0d;
            foreach (double cut in cuts)
            {
                if (cut - last <= tolerance) continue;
                var point = line.Start + direction * (cut / length);
                pieces.Add(new LineSegment { Start = start, End = point });
                start = point;
                last = cut;
            }
            pieces.Add(new LineSegment { Start = start, End = line.End });
            return pieces;
        }

        /// <summary>
        /// The path's curves chained end to start, each turned round where that makes it connect.
        /// The chain grows from the first curve at both ends; curves that never connect follow it
        /// in their original order.
        /// </summary>
        public static CompositePath Join(CompositePath path, double tolerance)
        {
            var pending = path.Segments.ToList();
            var chain = new List<Curve2>();
            if (pending.Count == 0) return new CompositePath { Segments = chain };
            chain.Add(pending[0]);
            pending.RemoveAt(0);
            while (pending.Count > 0)
            {
                var end = chain[chain.Count - 1].GetEndPoint();
                var start = chain[0].GetStartPoint();
                int index = pending.FindIndex(c => Converter.AreEqual(end, c.GetStartPoint(), tolerance) || Converter.AreEqual(end, c.GetEndPoint(), tolerance));
                if (index >= 0)
                {
                    var next = pending[index];
                    chain.Add(Converter.AreEqual(end, next.GetStartPoint(), tolerance) ? next : Flip(next));
                }
                else
                {
                    index = pending.FindIndex(c => Converter.AreEqual(start, c.GetEndPoint(), tolerance) || Converter.AreEqual(start, c.GetStartPoint(), tolerance));
                    if (index < 0) break;
                    var previous = pending[index];
                    chain.Insert(0, Converter.AreEqual(start, previous.GetEndPoint(), tolerance) ? previous : Flip(previous));
                }
                pending.RemoveAt(index);
            }
            chain.AddRange(pending);
            return new CompositePath { Segments = chain };
        }

        /// <summary>
        /// The path with curves no longer than tolerance left out, and neighbours merged where a
        /// line carries on in the same line or an arc on the same circle in the same turn.
        /// </summary>
        public static CompositePath Simplify(CompositePath path, double tolerance)
        {
            var result = new List<Curve2>();
            foreach (var curve in Converter.GetCurves(path).Where(c => Converter.Length(c) > tolerance))
            {
                var merged = result.Count == 0 ? null : Merge(result[result.Count - 1], curve, tolerance);
                if (merged != null) result[result.Count - 1] = merged;
                else result.Add(curve);
            }
            return new CompositePath { Segments = result };
        }

        private static Curve2 Merge(Curve2 first, Curve2 second, double tolerance)
        {
            var joint = first.GetEndPoint();
            if (!Converter.AreEqual(joint, second.GetStartPoint(), tolerance)) return null;
            if (first is LineSegment && second is LineSegment)
            {
                var line = new LineSegment { Start = first.GetStartPoint(), End = second.GetEndPoint() };
                return Converter.IsPointOnSegment(line, joint, tolerance) ? line : null;
            }
            if (first is ArcData a && second is ArcData b && !(a is CircleData) && !(b is CircleData) &&
                Converter.AreEqual(a.Context.Origin, b.Context.Origin, tolerance) && Math.Abs(a.Radius - b.Radius) <= tolerance &&
                Converter.AreEqual(a.Context.ZAxis * Math.Sign(a.Sweep), b.Context.ZAxis * Math.Sign(b.Sweep), tolerance) &&
                Math.Abs(a.Sweep) + Math.Abs(b.Sweep) < 2d * Math.PI)
                return Builder.CreateArc(a.GetStartPoint(), joint, b.GetEndPoint(), tolerance);
            return null;
        }

        /// <summary>
        /// The path as one polyline. Each arc becomes as many chords as keep it within tolerance of
        /// the curve, but no more than maxSegments; points closer than tolerance to the one before
        /// are left out.
        /// </summary>
        public static Polyline Tessellate(CompositePath path, double tolerance, int maxSegments)
        {
            var points = new List<Point2D>();
            foreach (var curve in Converter.GetCurves(path))
            {
                foreach (var point in curve is ArcData arc ? ArcPoints(arc, tolerance, maxSegments) : new[] { curve.GetStartPoint(), curve.GetEndPoint() })
                {
                    if (points.Count == 0 || !Converter.AreEqual(points[points.Count - 1], point, tolerance)) points.Add(point);
                }
            }
            return new Polyline { Points = points };
        }

        public static Polyline CollapseToPolyline(CompositePath path, double tolerance, int maxSegments) => Tessellate(path, tolerance, maxSegments);

        private static IEnumerable<Point2D> ArcPoints(ArcData arc, double tolerance, int maxSegments)
        {
            // The chord of angle step stays within tolerance of the arc when r·(1 - cos(step/2)) ≤ tolerance.
            double step = tolerance < arc.Radius ? 2d * Math.Acos(1d - tolerance / arc.Radius) : Math.PI / 2d;
            int count = step > 0d ? (int)Math.Min(maxSegments, Math.Ceiling(Math.Abs(arc.Sweep) / step)) : maxSegments;
            count = Math.Max(1, count);
            for (int i = 0; i <= count; i++) yield return arc.PointAt(arc.StartAngle + arc.Sweep * i / count);
        }
        #endregion

        #region Polylines
        public static Polyline Close(Polyline polyline, double tolerance) =>
            polyline.Points.Count == 0 || Converter.IsClosed(polyline, tolerance) ? polyline : new Polyline { Points = polyline.Points.Concat(new[] { polyline.Points[0] }).ToList() };

        /// <summary>
        /// The polyline with points within distanceTolerance of the one before left out, and with
        /// each point dropped where the line turns there by no more than angleTolerance, so
        /// segments in one line become one.
        /// </summary>
        public static Polyline OrderByConnection(Polyline polyline, double distanceTolerance, double angleTolerance)
        {
            var points = new List<Point2D>();
            foreach (var point in polyline.Points)
                if (points.Count == 0 || Converter.Distance(points[points.Count - 1], point) > distanceTolerance) points.Add(point);
            for (int i = points.Count - 2; i >= 1; i--)
            {
                var before = points[i] - points[i - 1];
                var after = points[i + 1] - points[i];
                if (Math.Atan2(Converter.Length(Converter.Cross(before, after)), Converter.Dot(before, after)) <= angleTolerance) points.RemoveAt(i);
            }
            return new Polyline { Points = points };
        }

        public static Polyline JoinLines(Polyline polyline, double distanceTolerance, double angleTolerance) =>
            OrderByConnection(polyline, distanceTolerance, angleTolerance);

        public static Polyline CleanPolyline(Polyline polyline, double angleTolerance, double distanceTolerance) =>
            OrderByConnection(polyline, distanceTolerance, angleTolerance);
        #endregion

        /// <summary>
        /// A new curve with every point carried through map. Arcs and circles are rebuilt through
        /// three mapped points; a curve whose points fall in one line gives null.
        /// </summary>
        private static Curve2 Map(Curve2 curve, Func<Point2D, Point2D> map)
        {
            switch (curve)
            {
                case LineSegment line:
                    return new LineSegment { Start = map(line.Start), End = map(line.End) };
                case CircleData circle:
                    var through = Builder.CreateArc(map(circle.PointAt(0d)), map(circle.PointAt(2d * Math.PI / 3d)), map(circle.PointAt(4d * Math.PI / 3d)), Tolerances.VerySmallTolerance);
                    return through == null ? null : Builder.CreateCircle(through.Context.Origin, through.Context.ZAxis, through.Radius);
                case ArcData arc:
                    return Builder.CreateArc(map(arc.GetStartPoint()), map(arc.PointAt(arc.StartAngle + arc.Sweep / 2d)), map(arc.GetEndPoint()), Tolerances.VerySmallTolerance);
                case Polyline polyline:
                    return new Polyline { Points = polyline.Points.Select(map).ToList() };
                case CompositePath path:
                    return new CompositePath { Segments = path.Segments.Select(c => Map(c, map)).ToList() };
                default:
                    return null;
            }
        }

        /// <summary>
        /// The same curve run the other way.
        /// </summary>
        private static Curve2 Flip(Curve2 curve) => curve switch
        {
            LineSegment line => new LineSegment { Start = line.End, End = line.Start },
            ArcData arc => Reverse(arc),
            Polyline polyline => new Polyline { Points = Enumerable.Reverse(polyline.Points).ToList() },
            CompositePath path => new CompositePath { Segments = Enumerable.Reverse(path.Segments).Select(Flip).ToList() },
            _ => curve
        };
    }
}
