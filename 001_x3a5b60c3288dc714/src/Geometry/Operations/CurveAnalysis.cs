using System.Collections.Generic;
using System.Linq;
using Geometry;

namespace Geometry.Operations
{
    /// <summary>
    /// Questions asked of a whole outline: the plane it lies in, and the simple loops it falls
    /// into where it crosses itself.
    /// </summary>
    public static class CurveAnalysis
    {
        public static Plane2 FitPlane(CompositePath path, double tolerance) => FitPlane(CurveOps.Tessellate(path, tolerance, 100), tolerance);

        /// <summary>
        /// The plane through the centre of the points, square to their normal; null when the
        /// points enclose no area, so no plane can be told.
        /// </summary>
        public static Plane2 FitPlane(Polyline polyline, double tolerance)
        {
            var normal = Converter.GetNormal(polyline, tolerance);
            if (normal == null) return null;
            var points = polyline.Points;
            return Builder.CreatePlane(Builder.CreatePoint(points.Average(p => p.X), points.Average(p => p.Y), points.Average(p => p.Z)), normal);
        }

        /// <summary>
        /// The closed outline cut into closed loops that do not cross themselves: at each crossing
        /// of two segments the part between them becomes a loop of its own. Loops of fewer than
        /// three points are left out.
        /// </summary>
        public static List<Polyline> SplitAtSelfIntersections(Polyline polyline, double tolerance)
        {
            var ring = polyline.Points.ToList();
            if (Converter.IsClosed(polyline, tolerance)) ring.RemoveAt(ring.Count - 1);
            var loops = new List<Polyline>();
            Split(ring, tolerance, loops);
            return loops;
        }

        private static void Split(List<Point2D> ring, double tolerance, List<Polyline> loops)
        {
            ring = ring.Where((p, i) => i == 0 || !Converter.AreEqual(p, ring[i - 1], tolerance)).ToList();
            if (ring.Count > 1 && Converter.AreEqual(ring[0], ring[ring.Count - 1], tolerance)) ring.RemoveAt(ring.Count - 1);
            if (ring.Count < 3) return;
            int count = ring.Count;
            for (int i = 0; i < count; i++)
                for (int j = i + 2; j < count; j++)
                {
                    if (i == 0 && j == count - 1) continue;
                    var crossing = Converter.Intersect(Segment(ring, i), Segment(ring, j), false, tolerance).FirstOrDefault();
                    if (crossing == null) continue;
                    // Both parts have fewer points than the ring, so the splitting ends.
                    Split(new[] { crossing }.Concat(ring.GetRange(i + 1, j - i)).ToList(), tolerance, loops);
                    Split(ring.Take(i + 1).Append(crossing).Concat(ring.Skip(j + 1)).ToList(), tolerance, loops);
                    return;
                }
            loops.Add(new Polyline { Points = ring.Append(ring[0]).ToList() });
        }

        private static LineSegment Segment(List<Point2D> ring, int index) =>
            new LineSegment { Start = ring[index], End = ring[(index + 1) % ring.Count] };
    }
}
