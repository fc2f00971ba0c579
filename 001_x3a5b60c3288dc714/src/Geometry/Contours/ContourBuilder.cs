/*
 * Clips a view fan to the polygonal regions that block it and returns the visible outline as lines
 * and arcs. The fan's Start is the viewpoint, and its End lies on the rim at the fan's radius.
 * BuildContour splits the fan into two halves and passes each one to AlignFan. AlignFan flattens
 * the regions onto the fan's plane and gathers points where the regions meet the fan. It casts a
 * rim-length ray from the viewpoint through each point and keeps the part of each ray outside the
 * regions. BuildOutlinePoints orders those ray ends into a point list, and ToContour turns it into
 * segments. BuildContour then joins the two halves and tidies them with the Cleanup helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Geometry;
using Geometry.Arcs;
using Logging;
using Geometry.Operations;
using Resources;

namespace Geometry.Contours
{
    public static class ContourBuilder
    {
        #region Contour from view fan
        /// <summary>
        /// 視野角の扇形を領域に合わせた輪郭を作る
        /// </summary>
        /// <param name="arc">視野角の扇形</param>
        /// <param name="regions">領域のポリライン</param>
        /// <param name="tolerance">許容差</param>
        /// <param name="curveTolerance">分割と結合の許容差</param>
        /// <returns>輪郭</returns>
        public static CompositePath BuildContour(this Arc2 arc, List<Polyline> regions, double tolerance = Tolerances.SmallTolerance, double curveTolerance = Tolerances.SmallTolerance)
        {
            // A null fan or null region list yields null rather than an empty path.
            if (arc == null || regions == null) return null;

            // The sweep must lie in (0, 2π]; otherwise an error is logged and null is returned.
            if (arc.Sweep <= 0.0 || arc.Sweep > Math.PI * 2.0)
            {
                Logger.Error(StringCache.SweepOutOfRangeText());
                return null;
            }

            var sweep = arc.Sweep;
            var start = arc.Start;
            var end = arc.End;
            // The radius is the distance from the viewpoint to End, so End is on the rim.
            var radius = Converter.Distance(end, start);
            // The working plane passes through the viewpoint with a +Z normal; regions off this
            // plane are projected onto it in EnsureOnPlane.
            var plane = Builder.CreatePlane(start, Vector.UnitZ);

            // Each half is built from the fan with half the sweep, one with a positive value and
            // one with a negative value, and each half is clipped on its own.
            var startFan = ArcConversions.ToPath(arc, sweep / 2.0);
            var startPath = AlignFan(startFan, regions, plane, start, radius, curveTolerance, tolerance);

            var endFan = ArcConversions.ToPath(arc, -sweep / 2.0);
            var endPath = AlignFan(endFan, regions, plane, start, radius, curveTolerance, tolerance);

            // それぞれの輪郭を合体
            var lines = startPath.Segments.OfType<LineSegment>().ToList();
            lines.AddRange(endPath.Segments.OfType<LineSegment>());
            // A line found in both halves appears twice; RemoveOverlappingLines drops both copies,
            // so the joined outline does not run back over it.
            lines = RemoveOverlappingLines(lines, tolerance);

            var arcs = startPath.Segments.OfType<ArcData>().ToList();
            arcs.AddRange(endPath.Segments.OfType<ArcData>());

            var items = new List<Curve2>();
            items.AddRange(lines);
            items.AddRange(arcs);
            var path = new CompositePath();
            path.Segments = items;
            path = CurveOps.Join(path, curveTolerance);
            // Join may leave a run of arcs split across the end and the start of the list.
            // Rotating so that a line comes first makes such a run contiguous, because
            // MergeArcRuns only merges arcs that are adjacent in list order.
            RotateToFirstLine(path.Segments);
            path.Segments = MergeArcRuns(path.Segments, Tolerances.SmallTolerance);
            return path;
        }

        /// <summary>
        /// ポリラインを閉じて平面上に載せる
        /// </summary>
        private static Polyline EnsureOnPlane(this Polyline polyline, Plane2 plane, double tolerance)
        {
            // The polyline is closed first so that the plane, containment and edge tests see a
            // closed boundary.
            if (!Converter.IsClosed(polyline, tolerance)) polyline = CurveOps.Close(polyline, tolerance);
            if (Converter.LiesOnPlane(polyline, plane, tolerance)) return polyline;

            var normal = Converter.GetNormal(polyline, Tolerances.SmallTolerance);
            var planeNormal = plane.Normal;
            // The warning names the cause. It may be a non-planar region, a planar region parallel
            // to the plane but offset from it (normal equal to the plane normal in either sign),
            // or a tilted region. All three cases are then projected.
            if (!Converter.IsPlanar(polyline, tolerance))
                Logger.Warn(StringCache.NonPlanarRegionText());
            else if (Converter.AreEqual(normal, planeNormal, tolerance) || Converter.AreEqual(normal, -planeNormal, tolerance))
                Logger.Warn(StringCache.RegionOffPlaneText());
            else
                Logger.Warn(StringCache.RegionTiltedText());
            return CurveOps.ProjectToPlane(polyline, plane);
        }

        /// <summary>
        /// 線分を領域のエッジとの交点で分割する
        /// </summary>
        private static List<LineSegment> SplitByRegions(this LineSegment line, List<Polyline> regions, double tolerance)
        {
            var points = new List<Point2D>();
            foreach (var region in regions)
            {
                foreach (var edge in Converter.GetSegments(region))
                {
                    // Crossings with every edge of every region are gathered. Splitting at all of
                    // them leaves pieces that each lie wholly inside or wholly outside, so one
                    // midpoint test per piece is enough.
                    points.AddRange(Converter.Intersect(line, edge, false, tolerance));
                }
            }
            return CurveOps.SplitAt(line, points, tolerance);
        }

        /// <summary>
        /// 線分がいずれかの領域の内部にあるか判定する（エッジ上にある場合はfalse）
        /// </summary>
        private static bool IsInsideAnyRegion(this LineSegment line, List<Polyline> regions, double tolerance)
        {
            foreach (var region in regions)
            {
                foreach (var edge in Converter.GetSegments(region))
                {
                    // A piece that runs along a region edge counts as outside. Both its ends must
                    // be on the edge and its direction parallel to the edge either way. This
                    // returns false at once, even if a later region would contain the piece.
                    if (Converter.IsPointOnSegment(edge, line.Start, tolerance) && Converter.IsPointOnSegment(edge, line.End, tolerance) &&
                        (Converter.AreEqual(Converter.GetDirection(edge, Tolerances.SmallTolerance), Converter.GetDirection(line, Tolerances.SmallTolerance), tolerance) ||
                         Converter.AreEqual(Converter.GetDirection(edge, Tolerances.SmallTolerance), -Converter.GetDirection(line, Tolerances.SmallTolerance), tolerance)))
                        return false;
                }
                // The midpoint stands for the whole piece, which is valid only because
                // SplitByRegions has already cut the line at every edge crossing.
                if (Converter.ContainsPoints(region, new List<Point2D> { Converter.GetMidpoint(line, tolerance) }, true, tolerance))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 線分のうち領域の外部にある部分を求める
        /// </summary>
        private static LineSegment GetOutsidePart(this LineSegment line, List<Polyline> regions, double tolerance)
        {
            var pieces = SplitByRegions(line, regions, tolerance);
            var outside = new List<LineSegment>();
            LineSegment result;
            foreach (var piece in pieces)
            {
                if (!IsInsideAnyRegion(piece, regions, tolerance)) outside.Add(piece);
            }
            // A single outside piece is returned unchanged.
            if (outside.Count == 1) result = outside[0];
            else
            {
                // Several outside pieces are merged into one segment through the end-to-start
                // checks below. Pieces that do not touch the first one leave it unchanged. A ray
                // split where it grazes a region corner starts at that corner, which
                // BuildOutlinePoints takes as the edge of the shadow.
                var start = outside[0].Start;
                var end = outside[0].End;
                for (int i = 1; i < outside.Count; i++)
                {
                    if (Converter.AreEqual(end, outside[i].Start, tolerance))
                    {
                        start = outside[0].End;
                        end = outside[i].End;
                    }
                }
                result = new LineSegment { Start = start, End = end };
            }
            return result;
        }

        /// <summary>
        /// 線分の終点を含む領域を探す
        /// </summary>
        private static Tuple<LineSegment, Polyline> FindContainingRegion(this LineSegment line, List<Polyline> regions, double tolerance)
        {
            // With no region holding the end point, or with an empty list, the pair carries a null
            // region. This is the case for a ray that reaches the rim unobstructed.
            var result = new Tuple<LineSegment, Polyline>(line, null);
            if (regions.Count > 0)
            {
                for (int i = 0; i < regions.Count; i++)
                {
                    // The first region containing End wins, so with overlapping regions the list
                    // order decides the pairing.
                    if (Converter.ContainsPoints(regions[i], new List<Point2D> { line.End }, true, tolerance))
                    {
                        result = new Tuple<LineSegment, Polyline>(line, regions[i]);
                        return result;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 視線と領域の組から輪郭の点列を作る
        /// </summary>
        private static List<Point2D> BuildOutlinePoints(this List<Tuple<LineSegment, Polyline>> pairs, Point2D origin, double radius, double tolerance)
        {
            var points = new List<Point2D>();
            // The walk starts at the viewpoint; current tracks the last point added, and the next
            // ray's ends are ordered relative to it.
            points.Add(origin);
            var current = origin;
            for (int index = 0; index < pairs.Count; index++)
            {
                var line = pairs[index].Item1;
                // An outside part that starts at the viewpoint is unobstructed from the eye, so
                // only its far end is added. That end is where it meets a region, or the rim.
                if (Converter.AreEqual(line.Start, origin, tolerance))
                {
                    var endPoint = line.End;
                    points.Add(endPoint);
                    current = endPoint;
                }
                else
                {
                    var near = line.Start;
                    var far = line.End;
                    // The near end is added first when three conditions hold. Current must be no
                    // farther from near than from far, within tolerance. Current and far must not
                    // both lie on the rim. This must not be the first ray. In every other case the
                    // far end comes first.
                    if (Converter.Distance(current, near) - Converter.Distance(current, far) < tolerance &&
                        (!(Math.Abs(Converter.Distance(current, origin) - radius) < tolerance) || !(Math.Abs(Converter.Distance(far, origin) - radius) < tolerance)) &&
                        index > 0)
                    {
                        var region = pairs[index].Item2;
                        var previousRegion = pairs[index - 1].Item2;
                        // When the previous ray ended in the same region and the walk has left the
                        // viewpoint, the order is flipped so that the walk returns along that same
                        // region.
                        if (!Converter.AreEqual(current, origin, tolerance) && ReferenceEquals(previousRegion, region))
                        {
                            points.Add(far);
                            points.Add(near);
                            current = near;
                        }
                        else
                        {
                            points.Add(near);
                            points.Add(far);
                            current = far;
                        }
                    }
                    else
                    {
                        points.Add(far);
                        points.Add(near);
                        current = near;
                    }
                }
            }
            // After duplicates are removed, the viewpoint is appended and the list is reversed.
            // The result starts and ends at the viewpoint and runs in the opposite order to the
            // rays.
            points = PointSequence.RemoveDuplicates(points, tolerance);
            points.Add(origin);
            points.Reverse();
            return points;
        }

        /// <summary>
        /// 点列から線分と円弧の輪郭を作る
        /// </summary>
        private static CompositePath ToContour(this List<Point2D> points, ArcData arc, double tolerance)
        {
            var segments = new List<Curve2>();
            CompositePath path;
            for (int i = 1; i < points.Count; i++)
            {
                var from = points[i - 1];
                var to = points[i];
                // A step becomes an arc only when both points lie on the fan arc and are distinct.
                // Coincident points on the arc become a zero-length line.
                if (Converter.Distance(from, arc) < tolerance && Converter.Distance(to, arc) < tolerance && !(Converter.Distance(from, to) < tolerance))
                {
                    double startParameter = Converter.GetNormalizedParameter(arc, from, tolerance);
                    double endParameter = Converter.GetNormalizedParameter(arc, to, tolerance);
                    // Normalised parameters scale the sweep into angles. For example, parameters
                    // 0.25 and 0.75 on a 1.2 rad arc give a piece from 0.3 to 0.9 rad.
                    double startAngle = arc.Sweep * startParameter;
                    double endAngle = arc.Sweep * endParameter;
                    var piece = Builder.CreateArc(arc.Plane, arc.Radius, startAngle, endAngle);
                    segments.Add(piece);
                }
                else
                {
                    var line = Builder.CreateLine(from, to);
                    segments.Add(line);
                }
            }
            path = new CompositePath();
            path.Segments = segments;
            return path;
        }

        /// <summary>
        /// 扇形を領域に合わせる
        /// </summary>
        /// <param name="fan">扇形</param>
        /// <param name="regions">領域</param>
        /// <param name="plane">投影する平面</param>
        /// <param name="origin">視点</param>
        /// <param name="radius">扇形の半径</param>
        /// <param name="curveTolerance">分割の許容差</param>
        /// <param name="tolerance">許容差</param>
        /// <returns>輪郭</returns>
        private static CompositePath AlignFan(CompositePath fan, List<Polyline> regions, Plane2 plane, Point2D origin, double radius,
            double curveTolerance, double tolerance)
        {
            var outline = CurveOps.Tessellate(fan, curveTolerance, 100);
            // The code assumes the fan path has the start line at index 0 and the rim arc at index
            // 1.
            var fanArc = fan.Segments[1] as ArcData;
            var startSegment = fan.Segments[0] as LineSegment;
            var outlinePoints = Converter.GetPoints(outline);
            // The second and second-to-last tessellated points seed the list, so rays through them
            // are cast whether or not any region touches the fan.
            var points = new List<Point2D> { outlinePoints[1], outlinePoints[outlinePoints.Count - 2] };
            var planarRegions = regions.Select(x => x.EnsureOnPlane(plane, tolerance)).ToList();
            var hitRegions = new List<Polyline>();

            foreach (var region in planarRegions)
            {
                // A region that contains the viewpoint is only warned about. It contributes no
                // points and is left out of hitRegions, so it never blocks a ray.
                if (Converter.ContainsPoints(region, new List<Point2D> { origin }, true, tolerance))
                {
                    Logger.Warn(StringCache.RegionContainsViewpointText());
                }
                else
                {
                    foreach (var edge in Converter.GetSegments(region))
                    {
                        var hits = Converter.IntersectArc(fanArc, edge, tolerance);
                        points.AddRange(hits);
                    }
                    // Only regions whose overlap with the fan outline is non-empty go into
                    // hitRegions. Regions outside the fan still add any arc crossings found above
                    // but never clip rays.
                    var overlaps = PointSequence.IntersectRegions(region, outline, tolerance, Tolerances.SmallTolerance);
                    if (overlaps.Count != 0)
                    {
                        hitRegions.Add(region);
                        foreach (var overlap in overlaps)
                        {
                            points.AddRange(overlap.Points);
                        }
                    }
                }
            }
            points = PointSequence.RemoveDuplicates(points, tolerance);

            // 視点から各点を通る線を扇形の半径まで伸ばす
            var rimPoints = new List<Point2D>();
            foreach (var point in points)
            {
                var ray = Builder.CreateLine(origin, point);
                // Each ray is lengthened by the radius minus its own length, so its end lands on
                // the rim. A point 3 units out with radius 10 is extended by 7.
                var extended = CurveOps.Extend(ray, 0.0, radius - Converter.GetLength(ray), false, tolerance);
                rimPoints.Add(extended.End);
            }
            // Points on the same ray produce the same rim point, so these duplicates collapse to
            // one ray.
            rimPoints = PointSequence.RemoveDuplicates(rimPoints, tolerance);

            var rays = new List<LineSegment>();
            foreach (var rimPoint in rimPoints)
            {
                rays.Add(Builder.CreateLine(origin, rimPoint));
            }
            // Rays are sorted by absolute angle from the fan's start line, largest first. This is
            // the order BuildOutlinePoints walks them in.
            rays = rays.OrderByDescending(x => Math.Abs(Converter.SignedAngle(x, startSegment, Vector.UnitZ))).ToList();

            var pairs = new List<Tuple<LineSegment, Polyline>>();
            foreach (var ray in rays)
            {
                // Clipping and region lookup use hitRegions only, so the region paired with a ray
                // is one that overlaps the fan.
                var outside = GetOutsidePart(ray, hitRegions, tolerance);
                pairs.Add(FindContainingRegion(outside, hitRegions, tolerance));
            }
            var contourPoints = BuildOutlinePoints(pairs, origin, radius, tolerance);
            return ToContour(contourPoints, fanArc, tolerance);
        }
        #endregion

        #region Cleanup
        /// <summary>
        /// 重なっている線分を両方とも取り除く
        /// </summary>
        private static List<LineSegment> RemoveOverlappingLines(List<LineSegment> lines, double tolerance)
        {
            // Squared distances are compared against the squared tolerance, which avoids a square
            // root per test.
            double toleranceSquared = tolerance * tolerance;
            var indices = new List<int>();
            for (int i = lines.Count - 2; i >= 0; i--)
            {
                for (int j = lines.Count - 1; j > i; j--)
                {
                    var first = lines[i];
                    var second = lines[j];
                    // Two lines match when their ends coincide in the same order or in reversed
                    // order. Both lines of a matching pair are marked for removal.
                    if ((Converter.DistanceSquared(first.Start, second.Start) <= toleranceSquared && Converter.DistanceSquared(first.End, second.End) <= toleranceSquared) ||
                        (Converter.DistanceSquared(first.Start, second.End) <= toleranceSquared && Converter.DistanceSquared(first.End, second.Start) <= toleranceSquared))
                    {
                        indices.Add(i);
                        indices.Add(j);
                    }
                }
            }
            // Distinct indices sorted in descending order let RemoveAt run without shifting later
            // targets. For A, B and reversed A at indices 0, 1 and 2, index 2 is removed and then
            // 0, leaving B. The passed list is changed in place and returned.
            indices = indices.Distinct().ToList();
            indices = indices.OrderByDescending(x => x).ToList();
            for (int n = 0; n < indices.Count; n++)
            {
                lines.RemoveAt(indices[n]);
            }
            return lines;
        }

        /// <summary>
        /// 連続する円弧を1つの円弧（または円）にまとめる
        /// </summary>
        private static List<Curve2> MergeArcRuns(List<Curve2> curves, double tolerance = Tolerances.SmallTolerance)
        {
            var result = new List<Curve2>();
            int index = 0;
            while (index < curves.Count)
            {
                // Non-arc curves pass through unchanged, in their original order.
                if (!(curves[index] is ArcData))
                {
                    result.Add(curves[index]);
                    index++;
                }
                else
                {
                    int first = index;
                    int last = index;
                    while (last + 1 < curves.Count && curves[last + 1] is ArcData) last++;
                    int count = last - first + 1;
                    if (count == 1)
                    {
                        result.Add(curves[first]);
                    }
                    else
                    {
                        var arcs = new List<ArcData>();
                        for (int n = first; n <= last; n++) arcs.Add((ArcData)curves[n]);
                        var chain = ChainArcs(arcs, tolerance);
                        // If the chained run closes on itself within tolerance, it is replaced by
                        // a full circle. The circle uses the first arc's centre and radius and a
                        // +Z normal.
                        if (Converter.Distance(Converter.GetStartPoint(chain.First()), Converter.GetEndPoint(chain.Last())) < tolerance)
                        {
                            var arc = chain[0];
                            result.Add(Builder.CreateCircle(Converter.GetCenter(arc, Tolerances.SmallTolerance), Vector.UnitZ, arc.Radius));
                        }
                        else
                        {
                            var start = Converter.GetStartPoint(chain.First());
                            var end = Converter.GetEndPoint(chain.Last());
                            // The middle point for the three-point arc defaults to the end of
                            // chain[Count/2]. With two arcs that is the end of chain[1], which
                            // equals the run's end, so the fallback below switches to the end of
                            // chain[0].
                            var middle = Converter.GetEndPoint(chain[chain.Count / 2]);
                            if (Converter.Distance(start, middle) < tolerance)
                            {
                                middle = Converter.GetEndPoint(chain[0]);
                                if (Converter.Distance(start, middle) < tolerance && chain.Count > 1) middle = Converter.GetStartPoint(chain[1]);
                            }
                            if (Converter.Distance(end, middle) < tolerance)
                            {
                                middle = Converter.GetEndPoint(chain[0]);
                                if (Converter.Distance(end, middle) < tolerance && chain.Count > 1) middle = Converter.GetStartPoint(chain[1]);
                            }
                            // If start, middle and end still cannot be told apart, a warning is
                            // logged. The whole run is then left out of the result.
                            if (Converter.Distance(start, end) < tolerance || Converter.Distance(start, middle) < tolerance || Converter.Distance(end, middle) < tolerance)
                            {
                                Logger.Warn(StringCache.DegenerateArcText());
                            }
                            else
                            {
                                result.Add(Builder.CreateArc(start, middle, end, Tolerances.SmallTolerance));
                            }
                        }
                    }
                    index = last + 1;
                }
            }
            return result;
        }

        /// <summary>
        /// 円弧を端点でつながる順に並べる
        /// </summary>
        private static List<ArcData> ChainArcs(List<ArcData> arcs, double tolerance)
        {
            // An empty or one-arc list is returned as a new copy.
            if (!(arcs.Count > 1)) return arcs.ToList();

            var chain = new List<ArcData> { arcs[0] };
            var used = new HashSet<int> { 0 };
            // The chain grows only at its tail. At each step the first unused arc, in index order,
            // whose start touches the chain's current end is appended. An arc whose end touches it
            // is appended reversed instead.
            while (chain.Count < arcs.Count)
            {
                var last = chain.Last();
                bool found = false;
                for (int i = 0; i < arcs.Count; i++)
                {
                    if (used.Contains(i)) continue;
                    if (Converter.Distance(Converter.GetEndPoint(last), Converter.GetStartPoint(arcs[i])) < tolerance)
                    {
                        chain.Add(arcs[i]);
                        used.Add(i);
                        found = true;
                        break;
                    }
                    if (Converter.Distance(Converter.GetEndPoint(last), Converter.GetEndPoint(arcs[i])) < tolerance)
                    {
                        var reversed = CurveOps.Reverse(arcs[i]);
                        chain.Add(reversed);
                        used.Add(i);
                        found = true;
                        break;
                    }
                }
                // When no unused arc touches the chain's end, growth stops.
                if (!found)
                {
                    break;
                }
            }
            // Arcs that could not be chained are appended unchanged in their original order, so
            // the result always has as many arcs as the input.
            for (int i = 0; i < arcs.Count; i++)
            {
                if (!used.Contains(i)) chain.Add(arcs[i]);
            }
            return chain;
        }

        /// <summary>
        /// 最初の線分が先頭になるように並べ替える
        /// </summary>
        private static void RotateToFirstLine(List<Curve2> curves)
        {
            if (curves == null || curves.Count == 0) return;
            // The list is rotated in place, so the caller's list itself changes. For example, arc,
            // arc, line, arc becomes line, arc, arc, arc; a list with no line is left as it is.
            int index = curves.FindIndex(x => x is LineSegment);
            if (index < 0) return;
            var rotated = curves.Skip(index).Concat(curves.Take(index)).ToList();
            curves.Clear();
            curves.AddRange(rotated);
        }
        #endregion
    }
}
