using System.Collections.Generic;
using System;
using Geometry;
using Geometry.Arcs;
using Logging;
using Geometry.Operations;
using Resources;

namespace Geometry.Contours
{
    /// <summary>
    /// Turns a camera's view arc into an outline and merges a drawn path with it, keeping arcs that
    /// match the view circle and re-chaining the straight pieces between them.
    /// </summary>
    public static class PathOperations
    {
        public static CompositePath FitArcs(this CompositePath baseLine, Arc2 normal, double tol = 1E-06, double gapLenght = 1E-06)
        {
            if (baseLine == null || normal == null) return null;
            // A full turn makes ToPath return a single circle, so Segments[0] is expected to be
            // that circle; only its centre and radius matter for matching.
            CompositePath unitNormal = ArcConversions.ToPath(normal, 2 * Math.PI);

            // If the first segment is not an arc, nothing can be matched, so every segment is
            // flattened to a start-to-end line and only reordered and closed.
            if (!(unitNormal.Segments[0] is ArcData arc))
            {
                Logger.Warn(StringCache.ArgsNotArc());

                CompositePath result = new CompositePath();
                List<LineSegment> lines = new List<LineSegment>();

                foreach (Curve2 g in Converter.GetCurves(baseLine))
                    lines.Add(Builder.CreateLine(Converter.GetStartPoint(g), Converter.GetEndPoint(g)));
                Offset(lines, result, tol, gapLenght);
                CloseGaps(result, 1E-06);
                return result;
            }

            CompositePath final = new CompositePath();
            List<LineSegment> currentLines = new List<LineSegment>();
            foreach (Curve2 obj in Converter.GetCurves(baseLine))
            {
                ArcData geometryObject = obj as ArcData;
                // A matching arc ends the current run of lines, so that run is ordered and flushed
                // before the arc is appended, keeping the original order of the path.
                if (geometryObject != null && GetArc(geometryObject, arc, tol))
                {
                    Offset(currentLines, final, tol, gapLenght);
                    currentLines.Clear();
                    final.Segments.Add(geometryObject);
                }
                else if (!(obj is LineSegment line))
                {
                    // Curves that are neither matching arcs nor lines are replaced by their chord.
                    currentLines.Add(Builder.CreateLine(Converter.GetStartPoint(obj), Converter.GetEndPoint(obj)));
                }
                else
                    currentLines.Add(line);
            }

            // Flushes the lines that come after the last matching arc.
            Offset(currentLines, final, tol, gapLenght);
            // Degenerate arcs are turned into lines before closing gaps, so CloseGaps measures
            // against chords, not near-zero circles.
            final.Segments = FilterArcs(final.Segments, gapLenght);
            CloseGaps(final, 1E-06);
            ConnectArcs(final, gapLenght);
            return final;
        }

        /// <summary>
        /// Only a path of exactly two arcs is touched: a near-zero-radius arc beside a longer one
        /// is dropped and replaced by the longer arc's chord, closing it into a segment shape.
        /// </summary>
        static void ConnectArcs(CompositePath path, double tol = 1E-06)
        {
            if (path.Segments.Count != 2) return;
            if (path.Segments[0] is ArcData arc1 && path.Segments[1] is ArcData arc2)
            {
                // On equal lengths the else branch runs, so arc1 is the one tested for a tiny
                // radius.
                if (Converter.GetLength(arc1) > Converter.GetLength(arc2) && Converter.GetRadius(arc2) < tol)
                {
                    Point2D arcEnd = Converter.GetArcEnd(arc1);
                    Point2D arcStart = Converter.GetArcStart(arc1);
                    LineSegment line3 = Builder.CreateLine(arcEnd, arcStart);
                    path.Segments.Clear();
                    path.Segments.Add(arc1);
                    path.Segments.Add(line3);
                }
                else if (Converter.GetLength(arc1) <= Converter.GetLength(arc2) && Converter.GetRadius(arc1) < tol)
                {
                    Point2D arcEnd = Converter.GetArcEnd(arc2);
                    Point2D arcStart = Converter.GetArcStart(arc2);
                    LineSegment line4 = Builder.CreateLine(arcEnd, arcStart);
                    path.Segments.Clear();
                    path.Segments.Add(line4);
                    path.Segments.Add(arc2);
                }
            }
        }

        /// <summary>
        /// Inserts a line wherever one segment's end misses the next segment's start by more than
        /// tol, then closes the last end back to the first start. An empty or already closed path
        /// is left as is.
        /// </summary>
        static void CloseGaps(CompositePath path, double tol = 1E-06)
        {
            if (path.Segments.Count == 0 || Converter.IsClosed(path, 1E-06)) return;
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
            path.Segments.Clear();
            path.Segments.AddRange(curves);
            Point2D last = Converter.GetEndPoint(path.Segments[path.Segments.Count - 1]);
            Point2D first = Converter.GetStartPoint(path.Segments[0]);
            if (Converter.Distance(last, first) > tol)
                path.Segments.Add(Builder.CreateLine(last, first));
        }

        /// <summary>
        /// Two arcs match when their centres and radii agree within tol; sweep and end points are
        /// ignored.
        /// </summary>
        static bool GetArc(ArcData someObj, ArcData arc, double tol)
        {
            return Converter.Distance(someObj.Circle.Center, arc.Circle.Center) <= tol && Math.Abs(someObj.Radius - arc.Radius) <= tol;
        }

        /// <summary>
        /// Returns without change on an empty list; otherwise the lines are ordered end to end and
        /// appended to final.
        /// </summary>
        static void Offset(List<LineSegment> initalLines, CompositePath final, double tol, double gap)
        {
            if (initalLines.Count == 0)
            {
                return;
            }
            Polyline poly3 = CurveOps.OrderByConnection(Builder.CreatePolyline(initalLines), tol, gap);
            foreach (LineSegment geo in Converter.GetCurves(poly3))
                final.Segments.Add(geo);
        }

        static List<Curve2> FilterArcs(List<Curve2> geometryObject, double tol)
        {
            List<Curve2> list = new List<Curve2>();
            foreach (Curve2 geometryObject2 in geometryObject)
            {
                ArcData arc;
                if ((arc = geometryObject2 as ArcData) != null && Converter.GetRadius(arc) < tol)
                {
                    list.Add(Builder.CreateLine(Converter.GetArcStart(arc), Converter.GetArcEnd(arc)));
                }
                else
                {
                    list.Add(geometryObject2);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns a deep copy with Start and End moved by the transform; the input arc is left
        /// unchanged and Sweep is copied unchanged. An invalid transform is logged and yields null.
        /// </summary>
        public static Arc2 ClipToInterval(this Arc2 a, Matrix4 transform, double tol = 1E-06)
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
