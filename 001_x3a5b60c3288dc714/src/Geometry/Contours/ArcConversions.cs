/*
 * Extension methods that turn an Arc2 into geometry: a straight line between its end points, a
 * closed triangular arrowhead, or a closed sector path. Start serves as the arrow tip or the
 * sector centre, and the Start-to-End distance serves as the length or radius. Sweep sets the
 * arrowhead's opening, while ToPath takes its angle as an argument. ToLine and ToArrow log a
 * failure and return null for a null arc, but ToPath returns null without logging.
 */
using System.Collections.Generic;
using System;
using Geometry;
using Geometry.Arcs;
using Logging;
using Geometry.Operations;
using Resources;

namespace Geometry.Contours
{
    public static class ArcConversions
    {
        public static LineSegment ToLine(this Arc2 a)
        {
            if (a == null)
            {
                Logger.Fail(StringCache.ArgNotNull());
                return null;
            }
            return new LineSegment() { Start = a.Start, End = a.End };
        }

        public static Curve2 ToArrow(this Arc2 a)
        {
            if (a == null)
            {
                Logger.Fail(StringCache.ArgNotNullArrow());
                return null;
            }
            Vector direction = CurveOps.Normalize(Builder.CreateVector(
                Builder.CreatePoint(a.Start.X, a.Start.Y, 0d),
                Builder.CreatePoint(a.End.X, a.End.Y, 0d)));
            // across is the normalized Start→End direction rotated a quarter turn about Z, which
            // makes it perpendicular to that direction in the XY plane.
            Vector across = CurveOps.Rotate(direction, Math.PI / 2, Vector.BasisZ);
            double offset = Converter.Distance(a.End, a.Start);
            List<Point2D> points = new List<Point2D>();
            Point2D tip = Cloner.Copy<Point2D>(a.Start);
            // Each base corner is End pushed sideways by length·sin(Sweep/2). For example, length
            // 10 and Sweep π/3 give 10·0.5 = 5 on each side, so the base is 10 wide.
            Point2D left = CurveOps.Move(Cloner.Copy<Point2D>(a.End), across * (offset * Math.Sin(a.Sweep / 2d)));
            Point2D right = CurveOps.Move(Cloner.Copy<Point2D>(a.End), across * (offset * Math.Sin(a.Sweep / 2d)) * -1d);
            points.Add(tip);
            points.Add(left);
            points.Add(right);
            // Adding tip a second time closes the outline as tip→left→right→tip.
            points.Add(tip);
            return Builder.CreatePolyline(points);
        }

        public static CompositePath ToPath(this Arc2 a, double angle)
        {
            if (a == null) return null;
            Point2D start = a.Start;
            Point2D end = a.End;
            double radius = Converter.Distance(end, start);
            // A NaN angle falls back to π, which gives a half-disc.
            if (double.IsNaN(angle)) angle = Math.PI;
            CompositePath path = new CompositePath();
            // An angle within SmallTolerance of ±2π becomes a single full circle centred on Start,
            // not a sector whose two radii coincide.
            if (Math.Abs(Math.Abs(angle) - 2 * Math.PI) < Tolerances.SmallTolerance)
            {
                ArcData circle = Builder.CreateCircle(start, Vector.BasisZ, radius);
                path.Segments = new List<Curve2>() { circle };
            }
            else
            {
                Vector direction = Builder.CreateVector(start, a.End);
                Vector rotated = CurveOps.Rotate(direction, angle, Vector.BasisZ);
                Point2D other = start + rotated;
                double baseAngle = Converter.AngleOnPlane(Vector.BasisX, direction, Vector.BasisZ);
                // middle lies on the circle halfway between the two radii, at the direction's
                // angle from X plus angle/2, and it fixes the bulge of the three-point arc. For
                // example, a direction along +X with angle π/2 puts it at π/4.
                Point2D middle = PointOnCircle(start, radius, angle / 2d + baseAngle);
                ArcData arc = Builder.CreateArc(end, middle, other, Tolerances.SmallTolerance);
                LineSegment closing = Builder.CreateLine(other, start);
                LineSegment opening = Builder.CreateLine(start, end);
                // The segments run Start→End, then the arc from End through middle to other, then
                // other→Start, so the sector is closed.
                path.Segments = new List<Curve2>() { opening, arc, closing };
            }
            return path;
        }

        private static Point2D PointOnCircle(Point2D center, double radius, double angle)
        {
            Point2D point = new Point2D();
            point.X = center.X + radius * Math.Cos(angle);
            point.Y = center.Y + radius * Math.Sin(angle);
            point.Z = center.Z;
            return point;
        }
    }
}
