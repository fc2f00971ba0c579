/*
 * Rebuilds a composite path around the circle that an Arc2 view describes. Arcs lying on that
 * circle are kept, other curves are reduced to straight lines between their end points, and the
 * lines are chained by connection before the result is closed into a loop. FitArcs runs the steps
 * AppendOrdered, FilterArcs, CloseGaps and ConnectArcs in that order, and each step rewrites the
 * Segments list it is handed. ClipToInterval, by contrast, maps an arc's end points through a
 * transform.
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
    public static class PathOperations
    {
        public static CompositePath FitArcs(this CompositePath baseLine, Arc2 view, double tol = Tolerances.SmallTolerance, double gapLength = Tolerances.SmallTolerance)
        {
            if (baseLine == null || view == null) return null;
            // An angle of 2π makes ToPath return one full circle centred on view.Start with radius
            // |End−Start|. Its first segment provides the reference centre and radius.
            CompositePath viewCircle = ArcConversions.ToPath(view, 2 * Math.PI);

            // When that segment is not an ArcData there is nothing to match against, so every
            // curve is turned into a chord line and then only ordered and closed.
            if (!(viewCircle.Segments[0] is ArcData arc))
            {
                Logger.Warn(StringCache.ArgsNotArc());

                CompositePath result = new CompositePath();
                List<LineSegment> lines = new List<LineSegment>();

                foreach (Curve2 g in Converter.GetCurves(baseLine))
                    lines.Add(Builder.CreateLine(Converter.GetStartPoint(g), Converter.GetEndPoint(g)));
                AppendOrdered(lines, result, tol, gapLength);
                CloseGaps(result, Tolerances.SmallTolerance);
                return result;
            }

            CompositePath final = new CompositePath();
            List<LineSegment> currentLines = new List<LineSegment>();
            foreach (Curve2 curve in Converter.GetCurves(baseLine))
            {
                ArcData candidate = curve as ArcData;
                // Pending lines are ordered and flushed before a matching arc is kept, so the arc
                // stays after the lines that came before it.
                if (candidate != null && IsSameCircle(candidate, arc, tol))
                {
                    AppendOrdered(currentLines, final, tol, gapLength);
                    currentLines.Clear();
                    final.Segments.Add(candidate);
                }
                else if (!(curve is LineSegment line))
                {
                    // Curves that are neither matching arcs nor lines, including arcs on a
                    // different circle, become the straight line from their start to their end.
                    currentLines.Add(Builder.CreateLine(Converter.GetStartPoint(curve), Converter.GetEndPoint(curve)));
                }
                else
                    currentLines.Add(line);
            }

            // Flushes the lines left over after the last matching arc.
            AppendOrdered(currentLines, final, tol, gapLength);
            // The order matters: tiny arcs become lines first, gaps are bridged next, and
            // ConnectArcs sees the path only at the end.
            final.Segments = FilterArcs(final.Segments, gapLength);
            CloseGaps(final, Tolerances.SmallTolerance);
            ConnectArcs(final, gapLength);
            return final;
        }

        /// <summary>
        /// Changes a path only when it has exactly two segments and both are arcs. If the shorter
        /// arc (arc1 on a tie) has radius below tol, it is replaced by a chord from the longer
        /// arc's end back to its start, placed on the dropped arc's side.
        /// </summary>
        static void ConnectArcs(CompositePath path, double tol = Tolerances.SmallTolerance)
        {
            if (path.Segments.Count != 2) return;
            if (path.Segments[0] is ArcData arc1 && path.Segments[1] is ArcData arc2)
            {
                if (Converter.GetLength(arc1) > Converter.GetLength(arc2) && Converter.GetRadius(arc2) < tol)
                {
                    Point2D arcEnd = Converter.GetArcEnd(arc1);
                    Point2D arcStart = Converter.GetArcStart(arc1);
                    LineSegment chord = Builder.CreateLine(arcEnd, arcStart);
                    path.Segments.Clear();
                    path.Segments.Add(arc1);
                    path.Segments.Add(chord);
                }
                else if (Converter.GetLength(arc1) <= Converter.GetLength(arc2) && Converter.GetRadius(arc1) < tol)
                {
                    Point2D arcEnd = Converter.GetArcEnd(arc2);
                    Point2D arcStart = Converter.GetArcStart(arc2);
                    LineSegment chord = Builder.CreateLine(arcEnd, arcStart);
                    path.Segments.Clear();
                    path.Segments.Add(chord);
                    path.Segments.Add(arc2);
                }
            }
        }

        /// <summary>
        /// Inserts a bridging line wherever a segment's end is more than tol from the next
        /// segment's start, then adds a closing line from the last end to the first start. For
        /// example, an end at (1,0) followed by a start at (1,0.5) gets the line (1,0)→(1,0.5) when
        /// tol is below 0.5. An empty path or an already closed path is returned unchanged.
        /// </summary>
        static void CloseGaps(CompositePath path, double tol = Tolerances.SmallTolerance)
        {
            if (path.Segments.Count == 0 || Converter.IsClosed(path, Tolerances.SmallTolerance)) return;
            List<Curve2> curves = new List<Curve2>();
            for (int i = 0; i < path.Segments.Count; i++)
            {
                curves.Add(path.Segments[i]);
                if (i < path.Segments.Count - 1)
                {
                    Point2D end = Converter.GetEndPoint(path.Segments[i]);
                    Point2D next = Converter.GetStartPoint(path.Segments[i + 1]);
                    if (Converter.Distance(end, next) > tol)
                        curves.Add(Builder.CreateLine(end, next));
                }
            }
            // Insertions are collected in a separate list so the loop above never walks a list
            // that is changing under its index.
            path.Segments.Clear();
            path.Segments.AddRange(curves);
            Point2D last = Converter.GetEndPoint(path.Segments[path.Segments.Count - 1]);
            Point2D first = Converter.GetStartPoint(path.Segments[0]);
            if (Converter.Distance(last, first) > tol)
                path.Segments.Add(Builder.CreateLine(last, first));
        }

        /// <summary>
        /// Both tests are inclusive: the centres may be at most tol apart and the radii may differ
        /// by at most tol.
        /// </summary>
        static bool IsSameCircle(ArcData candidate, ArcData arc, double tol)
        {
            return Converter.Distance(candidate.Circle.Center, arc.Circle.Center) <= tol && Math.Abs(candidate.Radius - arc.Radius) <= tol;
        }

        /// <summary>
        /// Chains the collected lines by connection through OrderByConnection, using tol for end
        /// matching and passing gap through, then appends the resulting segments in order. An empty
        /// list adds nothing.
        /// </summary>
        static void AppendOrdered(List<LineSegment> lines, CompositePath final, double tol, double gap)
        {
            if (lines.Count == 0)
            {
                return;
            }
            Polyline polyline = CurveOps.OrderByConnection(Builder.CreatePolyline(lines), tol, gap);
            foreach (LineSegment segment in Converter.GetCurves(polyline))
                final.Segments.Add(segment);
        }

        /// <summary>
        /// Returns a new list in the same order in which each arc with radius below tol is replaced
        /// by the line from its start to its end, while all other curves pass through unchanged.
        /// </summary>
        static List<Curve2> FilterArcs(List<Curve2> curves, double tol)
        {
            List<Curve2> list = new List<Curve2>();
            foreach (Curve2 curve in curves)
            {
                ArcData arc;
                if ((arc = curve as ArcData) != null && Converter.GetRadius(arc) < tol)
                {
                    list.Add(Builder.CreateLine(Converter.GetArcStart(arc), Converter.GetArcEnd(arc)));
                }
                else
                {
                    list.Add(curve);
                }
            }
            return list;
        }

        /// <summary>
        /// Logs a failure and returns null when the transform fails the validity check at tol.
        /// Otherwise it deep-clones the arc and transforms only Start and End, so this method
        /// leaves Sweep and the pen settings untouched.
        /// </summary>
        public static Arc2 ClipToInterval(this Arc2 a, Matrix4 transform, double tol = Tolerances.SmallTolerance)
        {
            if (!Converter.IsValidTransform(transform, tol))
            {
                Logger.Fail(StringCache.GetText469());
                return null;
            }
            Arc2 result = Cloner.DeepClone<Arc2>(a);
            result.Start = CurveOps.Transform(result.Start, transform);
            result.End = CurveOps.Transform(result.End, transform);
            return result;
        }
    }
}
