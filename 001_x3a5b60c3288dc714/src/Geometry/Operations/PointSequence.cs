using System.Collections.Generic;
using System.Linq;
using Geometry;

namespace Geometry.Operations
{
    /// <summary>
    /// Operations on runs of points and the outlines they make.
    /// </summary>
    public static class PointSequence
    {
        /// <summary>
        /// The points in order, leaving out each one within tolerance of a point kept before it.
        /// </summary>
        public static List<Point2D> RemoveDuplicates(List<Point2D> points, double tolerance)
        {
            var result = new List<Point2D>();
            foreach (var point in points)
                if (!result.Any(p => Converter.AreEqual(p, point, tolerance))) result.Add(point);
            return result;
        }

        /// <summary>
        /// The closed outlines of what region and outline share. The outline must be convex (a
        /// view fan of half a turn or less is); the region may have any shape. The region is cut by
        /// each of the outline's edges in turn (Sutherland–Hodgman), and a result enclosing an area
        /// of areaTolerance or less counts as no overlap.
        /// </summary>
        public static List<Polyline> IntersectRegions(Polyline region, Polyline outline, double tolerance, double areaTolerance)
        {
            var overlaps = new List<Polyline>();
            var normal = Converter.GetNormal(outline, tolerance);
            if (normal == null) return overlaps;
            var clip = OpenRing(outline, tolerance);
            var result = OpenRing(region, tolerance);
            for (int i = 0; i < clip.Count && result.Count > 0; i++)
            {
                var a = clip[i];
                var edge = clip[(i + 1) % clip.Count] - a;
                double length = Converter.Length(edge);
                if (length <= tolerance) continue;
                // Positive on the inner side of the edge, whose outline turns counter-clockwise about normal.
                double Side(Point2D p) => Converter.Dot(Converter.Cross(edge, p - a), normal) / length;
                var input = result;
                result = new List<Point2D>();
                for (int j = 0; j < input.Count; j++)
                {
                    var previous = input[(j + input.Count - 1) % input.Count];
                    var current = input[j];
                    double before = Side(previous), now = Side(current);
                    if ((before < -tolerance && now > tolerance) || (before > tolerance && now < -tolerance))
                        result.Add(previous + (current - previous) * (before / (before - now)));
                    if (now >= -tolerance) result.Add(current);
                }
            }
            result = RemoveDuplicates(result, tolerance);
            if (result.Count < 3) return overlaps;
            var piece = new Polyline { Points = result };
            if (Converter.GetArea(piece, tolerance) <= areaTolerance) return overlaps;
            piece.Points.Add(result[0]);
            overlaps.Add(piece);
            return overlaps;
        }

        /// <summary>
        /// The curves joined into paths: each path is a chain of curves end to start, turned round
        /// where that makes them connect (see CurveOps.Join), and every curve is in one path.
        /// </summary>
        public static List<CompositePath> JoinIntoPaths(List<Curve2> curves, double tolerance)
        {
            var paths = new List<CompositePath>();
            var pending = curves.ToList();
            while (pending.Count > 0)
            {
                var joined = CurveOps.Join(new CompositePath { Segments = pending }, tolerance).Segments;
                int count = 1;
                while (count < joined.Count && Converter.AreEqual(joined[count - 1].GetEndPoint(), joined[count].GetStartPoint(), tolerance)) count++;
                paths.Add(new CompositePath { Segments = joined.Take(count).ToList() });
                pending = joined.Skip(count).ToList();
            }
            return paths;
        }

        private static List<Point2D> OpenRing(Polyline polyline, double tolerance) =>
            Converter.IsClosed(polyline, tolerance) ? polyline.Points.Take(polyline.Points.Count - 1).ToList() : polyline.Points.ToList();
    }
}
