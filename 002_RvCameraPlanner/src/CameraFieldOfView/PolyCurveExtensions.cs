using RvCameraPlanner.WPF.DataModels;
using System;
using System.Collections.Generic;
using Geometry;
using Geometry.Arcs;
using Geometry.Contours;
using Geometry.Operations;
using Logging;
using LineSegment = Geometry.LineSegment;

namespace CameraFieldOfView
{
    public static class PolyCurveExtensions
    {
        /// <summary>
        /// Simplifies a PolyCurve made of arc edges and lines to a simpler one suited for view cone drawing, leaving only one arc edge and a line or two if there are holes inside the shape.
        /// </summary>
        /// <param name="cameraFieldOfView">Camera Field of View PolyCyrve to simplify.</param>
        /// <param name="cameraDevice">CameraDevice object.</param>
        /// <param name="distanceTolerance">Distance tolerance for the method.</param>
        /// <param name="angleTolerance">Angular tolerance for the method.</param>
        /// <returns name="simplifiedPolyCurve">Simplified PolyCurve object.</returns>
        [ParameterInfo("cameraFieldOfView", "Camera Field of View PolyCyrve to simplify.")]
        [ParameterInfo("cameraDevice", "CameraDevice object.")]
        [ParameterInfo("distanceTolerance", "Distance tolerance for the method.")]
        [ParameterInfo("angleTolerance", "Angular tolerance for the method.")]
        [ReturnInfo("simplifiedPolyCurve", "Simplified PolyCurve object.")]
        public static CompositePath SimplifyPolyCurve(this CompositePath cameraFieldOfView, Arc2 cameraDevice, double distanceTolerance = 1e-6, double angleTolerance = 1e-6)
        {
            // If the camera field of view is null or the input camera device is null, return null.
            if (cameraFieldOfView == null || cameraDevice == null) return null;

            // Arc Camera FOV Edge for Spherical Camera Device
            CompositePath arcCameraFieldOfView = ArcConversions.ToPath(cameraDevice, 2.0 * Math.PI);

            // Checking if the first curve element is an arc.
            ArcData edge1 = arcCameraFieldOfView.GetCurveElements()[0] as ArcData;

            // The reference arc is the full-circle profile of the device. Only arcs in the input
            // that share its centre and radius within tolerance are kept as arcs; everything else
            // is collected as straight lines.
            if (edge1 != null)
            {
                // Arc edge manipulations
                CompositePath simplifiedPolycurve = new CompositePath();

                // List to store buffer information for both arcs and lines.
                List<LineSegment> buffer = new List<LineSegment>();

                // Curve elements
                var cvs = cameraFieldOfView.GetCurves();

                foreach (Curve2 ce in cvs)
                {
                    // When a matching arc is found, the lines gathered before it are joined and
                    // flushed first. This keeps the output in the same order as the input curves.
                    if (ce is ArcData arcEdge && IsEqualArcEdge(arcEdge, edge1, distanceTolerance))
                    {
                        // Processing buffer.
                        ProcessBuffer(buffer, simplifiedPolycurve, distanceTolerance, angleTolerance);

                        // Clearing buffer as there is no need to store more information to the buffer.
                        buffer.Clear();

                        // Adding edge to a simplified polycurve.
                        simplifiedPolycurve.GetCurveElements().Add(arcEdge);
                    }
                    else if (ce is LineSegment line)
                    {
                        // Adding info to a buffer.
                        buffer.Add(line);
                    }
                    else
                    {
                        // A non-matching arc or other curve is replaced by its chord. Its
                        // curvature is dropped.
                        buffer.Add(Builder.CreateBound(ce.GetStartPoint(), ce.GetEndPoint()));
                    }
                }

                // Flushes any lines that come after the last matching arc.
                ProcessBuffer(buffer, simplifiedPolycurve, distanceTolerance, angleTolerance);

                // The order matters here: degenerate arcs become lines first, then gaps are
                // bridged, and only then is the two-arc case reduced.
                simplifiedPolycurve.SetCurveElements(PolyCurveExtensions.TrimOrExtendCurveElementsArray(simplifiedPolycurve.GetCurveElements(), angleTolerance));
                PolyCurveExtensions.CheckIsLineDuplicates(simplifiedPolycurve, 1e-06);
                PolyCurveExtensions.CheckIsArcInCameraFieldOfView(simplifiedPolycurve, angleTolerance);

                return simplifiedPolycurve;
            }
            // If there are no arcs among curve elements, we assume it to be a line FOV Edge for Flat Camera.
            else
            {
                // There is no arc in the reference profile, so every curve, including arcs, is
                // reduced to its chord and joined as lines.
                Logger.Write(Resources.StringPool.GetString160());

                CompositePath simplifiedPolycurve = new CompositePath();

                // List to store buffer information for lines.
                List<LineSegment> buffer = new List<LineSegment>();

                // Curve elements
                var cvs = cameraFieldOfView.GetCurves();

                foreach (Curve2 ce in cvs)
                    buffer.Add(Builder.CreateBound(ce.GetStartPoint(), ce.GetEndPoint()));

                ProcessBuffer(buffer, simplifiedPolycurve, distanceTolerance, angleTolerance);

                CheckIsLineDuplicates(simplifiedPolycurve, 1e-06);
                return simplifiedPolycurve;
            }
        }

        /// <summary>
        /// This only acts when exactly two elements remain and both are arcs. The longer arc is
        /// kept and the near-zero-radius one is replaced by the chord that closes it. The original
        /// relative order is preserved.
        /// </summary>
        private static void CheckIsArcInCameraFieldOfView(CompositePath crv, double tolerance = 1e-6)
        {
            if (crv.GetCurveElements().Count == 2)
            {
                if (crv.GetCurveElements()[0] is ArcData && crv.GetCurveElements()[1] is ArcData)
                {
                    var arc1 = crv.GetCurveElements()[0] as ArcData;
                    var arc2 = crv.GetCurveElements()[1] as ArcData;

                    // If first arc length is > second arc, arc1 is the arc in Camera FOV.
                    if (arc1.GetArcLength() > arc2.GetArcLength() && Converter.GetRadius(arc2) < tolerance)
                    {
                        var p1 = arc1.GetStartPoint();
                        var p2 = arc1.GetEndPoint();

                        var line = Builder.CreateBound(p1, p2);

                        crv.GetCurveElements().Clear();
                        crv.GetCurveElements().Add(arc1);
                        crv.GetCurveElements().Add(line);
                    }
                    else if (arc1.GetArcLength() <= arc2.GetArcLength() && Converter.GetRadius(arc1) < tolerance)
                    {
                        var p1 = arc2.GetStartPoint();
                        var p2 = arc2.GetEndPoint();

                        var line = Builder.CreateBound(p1, p2);

                        crv.GetCurveElements().Clear();
                        crv.GetCurveElements().Add(line);
                        crv.GetCurveElements().Add(arc2);
                    }
                }
            }
        }

        private static void CheckIsLineDuplicates(CompositePath crv, double tolerance = 1e-6)
        {
            // An empty or already closed shape is left unchanged. The empty check also protects
            // the indexing of the first and last elements below.
            if (crv.GetCurveElements().Count == 0 || crv.IsClosed(1e-06)) return;

            List<Curve2> bridgedCurves = new List<Curve2>();

            for (int i = 0; i < crv.GetCurveElements().Count; i++)
            {
                bridgedCurves.Add(crv.GetCurveElements()[i]);

                if (i < crv.GetCurveElements().Count - 1)
                {
                    var p1 = crv.GetCurveElements()[i].GetEndPoint();
                    var p2 = crv.GetCurveElements()[i + 1].GetStartPoint();

                    // A bridging line is inserted wherever one element's end misses the next one's
                    // start by more than the tolerance. The closing line below does the same for
                    // the last-to-first gap.
                    if (p1.DistanceTo(p2) > tolerance)
                        bridgedCurves.Add(Builder.CreateBound(p1, p2));
                }
            }

            crv.GetCurveElements().Clear();
            crv.GetCurveElements().AddRange(bridgedCurves);

            // Check and add a closing line if needed to ensure polycurve is closed.
            var endPnt = crv.GetCurveElements()[crv.GetCurveElements().Count - 1].GetEndPoint();
            var startPnt = crv.GetCurveElements()[0].GetStartPoint();

            if (endPnt.DistanceTo(startPnt) > tolerance)
                crv.GetCurveElements().Add(Builder.CreateBound(endPnt, startPnt));
        }

        /// <summary>
        /// Check if edge is an edge of a camera field of view.
        /// </summary>
        /// <param name="refArc">Tested arc.</param>
        /// <param name="maxArc">Max arc to test against.</param>
        /// <param name="distanceTolerance">Distance tolerance to compare the values.</param>
        /// <returns name="isEqual"></returns>
        private static bool IsEqualArcEdge(ArcData refArc, ArcData maxArc, double distanceTolerance)
        {
            // Arcs are treated as equal by centre and radius only. Their start and end angles are
            // not compared, so any partial arc of the same circle counts as a match.
            return refArc.GetCentralPoint().GetVectorData().DistanceTo(maxArc.GetCentralPoint().GetVectorData()) <= distanceTolerance &&
                                Math.Abs(refArc.GetRadius() - maxArc.GetRadius()) <= distanceTolerance;
        }

        /// <summary>
        /// Processes buffer and adds lines to a simplified polyline.
        /// </summary>
        /// <param name="buffer">Line buffer list.</param>
        /// <param name="simplifiedPolycurve">Simplified polycurve to store info.</param>
        /// <param name="distanceTolerance">Distance tolerance for joining segments, default value 1e-6</param>
        /// <param name="angleTolerance">Angular tolerance for joining segments, default value 1e-6</param>
        private static void ProcessBuffer(List<LineSegment> buffer, CompositePath simplifiedPolycurve, double distanceTolerance, double angleTolerance)
        {
            // If there is nothing in the buffer, return.
            if (buffer.Count == 0) return;

            // Joining lines in the buffer.
            Polyline joinedPolycurve = CurveOps.JoinLines(Builder.CreatePolycurve(buffer), distanceTolerance, angleTolerance);

            // Adding the joined buffer to a resulting polycurve
            foreach (LineSegment edge in joinedPolycurve.GetCurves()) 
                simplifiedPolycurve.GetCurveElements().Add(edge);
        }

        /// <summary>
        /// Adjusting the endpoints of the curve elements.
        /// </summary>
        /// <param name="curveElements">List of Curve Elements to update.</param>
        /// <returns name="groupedDict">List of the updated curve elements.</returns>
        private static List<Curve2> TrimOrExtendCurveElementsArray(List<Curve2> curveElements, double tolerance = 1e-6)
        {
            List<Curve2> retData = new List<Curve2>();

            foreach (Curve2 ce in curveElements)
            {
                ArcData arc = ce as ArcData;

                // An arc whose radius is below the tolerance is treated as a point-like segment
                // and replaced by a line. The line runs from the arc's end to its start, which
                // reverses its direction.
                if (arc != null && Converter.GetRadius(arc) < tolerance)
                    retData.Add(Builder.CreateBound(arc.GetEndPoint(), arc.GetStartPoint()));
                else
                    retData.Add(ce);
            }

            return retData;
        }

        /// <summary>
        /// Adds a value to a List collection value groups in a Dictionary.
        /// </summary>
        /// <param name="dictionary">Dictionary to add a value to.</param>
        /// <param name="key">A string key for access to the values.</param>
        /// <param name="value">A value for unpacking.</param>
        public static void AddToDictionaryList<TKey, TValue>(this Dictionary<TKey, List<TValue>> dictionary, TKey key, TValue value)
        {
            // Adds the value to the existing list for the key, or creates a one-item list when the
            // key is new.
            if (dictionary.TryGetValue(key, out List<TValue> values))
                values.Add(value);
            else
                dictionary.Add(key, new List<TValue> { value });
        }

        public static void AddToDictionaryList<TKey, TValue>(this Dictionary<TKey, List<TValue>> dictionary, TKey key, List<TValue> data)
        {
            // When the key is new, the data is copied into a fresh list, so later changes to the
            // caller's list do not affect the dictionary.
            if (dictionary.TryGetValue(key, out List<TValue> values))
                values.AddRange(data);
            else
                dictionary.Add(key, new List<TValue>(data));
        }
    }
}
