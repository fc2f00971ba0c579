/*
 * Converts Revit curves, edges, polylines and planar faces into the program's own geometry
 * records, and converts those records back into Revit curves. Reading goes through ToCurveData,
 * which picks a converter by the concrete Revit curve type and falls back to a tessellated
 * polyline when that converter yields null. Writing goes through ToRevitCurve, which picks a
 * builder by the record type. Lengths cross the boundary through GeometryConverter's unit
 * conversions, while angles and spline weights pass through unchanged. Many conversions log a
 * message and return null instead of throwing, so callers must expect null results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Geometry;
using Resources;
using Logging;
using Geometry.Operations;
using LineSegment = Geometry.LineSegment;

namespace GeometryConversion;

public static class GeometryExtensions
{
    /// <summary>
    /// The axes are normalized before the plane is built, so a context whose axes are not unit
    /// length still yields a unit basis.
    /// </summary>
    public static Plane ToPlane(this Context c) => Plane.CreateByOriginAndBasis(
            GeometryConverter.ToXyz(c.Origin), GeometryConverter.ToXyz(c.XAxis).Normalize(), GeometryConverter.ToXyz(c.YAxis).Normalize());

    /// <summary>
    /// Null input gives null, and IsUnbound keeps whether the Revit line was unbounded.
    /// </summary>
    public static LineSegment ToLineData(this Line c) => c is null ? null : new()
    { Start = GeometryConverter.ToPointData(c.GetEndPoint(0)), End = GeometryConverter.ToPointData(c.GetEndPoint(1)), IsUnbound = !c.IsBound };

    /// <summary>
    /// An unbound arc is a full circle and becomes CircleData with a unit normal. A bound arc
    /// becomes ArcData in a local context whose origin is the center and whose X axis is the arc's
    /// XDirection.
    /// </summary>
    public static Curve2 ToArcData(this Arc c)
    {
        if (c is null)
            return null;
        if (!c.IsBound)
            return new CircleData
            {
                Center = GeometryConverter.ToPointData(c.Center),
                Normal = CurveOps.ToUnitVector(GeometryConverter.ToVectorData(c.Normal)),
                Radius = GeometryConverter.FromInternalUnits(c.Radius, SpecTypeId.Length),
            };
        var context = Builder.CreateContext(GeometryConverter.ToPointData(c.Center), GeometryConverter.ToVectorData(c.XDirection), GeometryConverter.ToVectorData(c.YDirection));
        // Both angles are measured from XDirection around Normal, so they share one reference
        // direction.
        double startAngle = c.XDirection.AngleOnPlaneTo(c.GetEndPoint(0) - c.Center, c.Normal);
        double endAngle = c.XDirection.AngleOnPlaneTo(c.GetEndPoint(1) - c.Center, c.Normal);
        // This keeps StartAngle below EndAngle when the arc crosses XDirection. For example, start
        // 5.5 and end 0.5 turn into start -0.783 and end 0.5, a sweep of about 1.283 radians.
        if (startAngle > endAngle)
            startAngle -= 2 * Math.PI;
        return new ArcData
        {
            Context = context,
            Radius = GeometryConverter.FromInternalUnits(c.Radius, SpecTypeId.Length),
            StartAngle = startAngle,
            EndAngle = endAngle,
        };
    }

    public static EllipseData ToEllipseData(this Ellipse c)
    {
        if (c is null)
            return null;
        // Only full ellipses are converted; a bound elliptical arc logs a warning and returns
        // null, and ToCurveData then tessellates it.
        if (!c.IsBound)
            return new()
            {
                Center = GeometryConverter.ToPointData(c.Center),
                XDirection = CurveOps.ToUnitVector(GeometryConverter.ToVectorData(c.XDirection)),
                RadiusX = GeometryConverter.FromInternalUnits(c.RadiusX, SpecTypeId.Length),
                YDirection = CurveOps.ToUnitVector(GeometryConverter.ToVectorData(c.YDirection)),
                RadiusY = GeometryConverter.FromInternalUnits(c.RadiusY, SpecTypeId.Length),
            };
        Logger.LogWarning(StringCache.GetText112());
        return null;
    }

    public static PathData ToSplineData(this NurbSpline c)
    {
        if (c is null)
            return null;
        // The first and last knots are dropped. For example, a cubic with four control points has
        // the knots [0,0,0,0,1,1,1,1], which become [0,0,0,1,1,1]; ToSplineCurve adds the end
        // knots back.
        var knots = c.Knots.Cast<double>().ToList();
        knots.RemoveAt(knots.Count - 1);
        knots.RemoveAt(0);
        return new()
        {
            ControlPoints = c.CtrlPoints.Select(p => GeometryConverter.ToPointData(p)).ToList(),
            Knots = knots,
            Weights = c.Weights.Cast<double>().ToList(),
        };
    }

    /// <summary>
    /// The Hermite spline is turned into a NURBS spline first, so it follows the same knot
    /// trimming.
    /// </summary>
    public static PathData ToSplineDataFromHermite(this HermiteSpline c) =>
        c is null ? null : ToSplineData(NurbSpline.Create(c));

    public static PathData ToHelixData(this CylindricalHelix c)
    {
        if (c is null)
            return null;
        // Helixes are not converted: the error names only the short type name, the text after the
        // last dot, and the null result sends ToCurveData to tessellation.
        Logger.LogError(string.Format(StringCache.GetText113(), c.GetType().ToString().Split('.').Last()));
        return null;
    }

    public static Polyline ToPolyloopData(this Autodesk.Revit.DB.Analysis.Polyloop c)
    {
        var points = c.GetPoints();
        if (points == null || points.Count < 2)
            return null;
        var data = points.Select(p => GeometryConverter.ToPointData(p)).ToList();
        // The loop is closed by repeating the first point, so three input points give four output
        // points.
        data.Add(data[0]);
        return new Polyline() { Points = data };
    }

    public static Polyline ToPolylineData(this PolyLine c)
    {
        var points = c.GetCoordinates();
        if (points == null || points.Count < 2)
            return null;
        // Unlike ToPolyloopData, the point list is not closed here.
        var data = points.Select(p => GeometryConverter.ToPointData(p)).ToList();
        return new Polyline() { Points = data };
    }

    public static CompositePath ToCurveLoopData(this CurveLoop c) => c is null ? null : new()
    { Segments = c.Select(curve => ToCurveData(curve)).ToList() };

    public static Curve2 ToLocationCurveData(this LocationCurve c) => c is null ? null : ToCurveData(c.Curve);

    public static Curve2 ToEdgeData(this Edge c) => c is null ? null : ToCurveData(c.AsCurve());

    public static Curve2 ToCurveData(this Curve c)
    {
        // A null curve or an unlisted curve type matches the discard case and gets null.
        Curve2 data = c switch
        {
            Line line => line.ToLineData(),
            Arc arc => arc.ToArcData(),
            Ellipse ellipse => ellipse.ToEllipseData(),
            NurbSpline nurbSpline => nurbSpline.ToSplineData(),
            HermiteSpline hermiteSpline => hermiteSpline.ToSplineDataFromHermite(),
            CylindricalHelix helix => helix.ToHelixData(),
            _ => null,
        };
        // A null result from any converter, such as an unknown type, a bound ellipse or a helix,
        // is replaced by Revit's tessellation. Fewer than two tessellated points leave the result
        // null.
        if (data is null)
        {
            Logger.LogWarning(StringCache.GetText114());
            var points = c.Tessellate();
            if (points == null || points.Count < 2)
                data = null;
            else
                data = new Polyline() { Points = points.Select(p => GeometryConverter.ToPointData(p)).ToList() };
        }
        return data;
    }

    /// <summary>
    /// The result is always bound; the record's IsUnbound flag is not used.
    /// </summary>
    public static Line ToLine(this LineSegment c) => Line.CreateBound(
            GeometryConverter.ToXyz(c.Start), GeometryConverter.ToXyz(c.End));

    public static Arc ToArc(this ArcData c)
    {
        double radius = GeometryConverter.ToInternalUnits(c.Radius, SpecTypeId.Length);
        // This reverses ToArcData: the radius goes back to internal units, and the angles are
        // measured in the context plane from its X axis.
        return Arc.Create(ToPlane(c.Context), radius, c.StartAngle, c.EndAngle);
    }

    public static Curve ToCircleCurve(this CircleData c)
    {
        double radius = GeometryConverter.ToInternalUnits(c.Radius, SpecTypeId.Length);
        var plane = Plane.CreateByNormalAndOrigin(GeometryConverter.ToXyz(c.Normal).Normalize(), GeometryConverter.ToXyz(c.Center));
        // The full circle is built as an arc from 0 to 2π on a plane through the center, normal to
        // the given normal.
        return Arc.Create(plane, radius, 0, 2 * Math.PI);
    }

    /// <summary>
    /// The ellipse is always built as a full turn, from 0 to 2π.
    /// </summary>
    public static Ellipse ToEllipse(this EllipseData c) =>
        Ellipse.CreateCurve(GeometryConverter.ToXyz(c.Center), GeometryConverter.ToInternalUnits(c.RadiusX, SpecTypeId.Length), GeometryConverter.ToInternalUnits(c.RadiusY, SpecTypeId.Length), GeometryConverter.ToXyz(c.XDirection).Normalize(), GeometryConverter.ToXyz(c.YDirection).Normalize(), 0, 2 * Math.PI) as Ellipse;

    public static Curve ToSplineCurve(this PathData c)
    {
        if (Converter.IsUnsupported(c))
        {
            Logger.LogError(StringCache.GetText115());
            return null;
        }
        // A spline with two control points is returned as a straight line between them.
        if (c.ControlPoints.Count == 2)
            return ToLine(new LineSegment { Start = c.ControlPoints[0], End = c.ControlPoints[1] });
        // This repeats the first and last knots that ToSplineData removed, so [0,0,0,1,1,1]
        // becomes [0,0,0,0,1,1,1,1].
        var knots = c.Knots.ToList();
        knots.Insert(0, knots[0]);
        knots.Add(knots[knots.Count - 1]);
        var points = c.ControlPoints.Select(p => GeometryConverter.ToXyz(p)).ToList();
        try
        {
            return NurbSpline.CreateCurve(Converter.GetDegree(c), knots, points, c.Weights);
        }
        catch
        {
            // If Revit rejects the NURBS data, a Hermite spline is built through the control
            // points whose weight is within SmallTolerance of 1. Points with any other weight are
            // dropped, so the curve only approximates the original.
            Logger.LogWarning(StringCache.GetText116());
            var hermitePoints = new List<XYZ>();
            for (int i = 0; i < points.Count; i++)
            {
                if (Math.Abs(1 - c.Weights[i]) <= Tolerances.SmallTolerance)
                    hermitePoints.Add(points[i]);
            }
            return HermiteSpline.Create(hermitePoints, false);
        }
    }

    public static Curve ToPolylineCurve(this Polyline c)
    {
        // Only a two-point polyline maps to a single Revit curve; longer polylines log a warning
        // and return null.
        if (c.Points.Count == 2)
            return Line.CreateBound(GeometryConverter.ToXyz(c.Points[0]), GeometryConverter.ToXyz(c.Points[1]));
        Logger.LogWarning(StringCache.GetText117());
        return null;
    }

    public static Curve ToCurveLoopCurve(this CompositePath c)
    {
        // A composite path converts only when it has exactly one segment, which is then converted
        // on its own.
        var segments = Converter.GetSegments(c).ToList();
        if (segments.Count == 1)
            return ToRevitCurve(segments[0]);
        Logger.LogWarning(StringCache.GetText117());
        return null;
    }

    public static Curve ToRevitCurve(this Curve2 c) => c switch
    {
        CircleData circle => circle.ToCircleCurve(),
        ArcData arc => arc.ToArc(),
        EllipseData ellipse => ellipse.ToEllipse(),
        LineSegment line => line.ToLine(),
        Polyline polyline => polyline.ToPolylineCurve(),
        CompositePath composite => composite.ToCurveLoopCurve(),
        PathData path => path.ToSplineCurve(),
        _ => null,
    };

    /// <summary>
    /// Null input gives null.
    /// </summary>
    public static PlanarFaceData ToPlanarFaceData(this PlanarFace c)
    {
        if (c is null)
            return null;
        var loops = c.GetEdgesAsCurveLoops().ToList();
        // The outer boundary is taken to be the first closed loop that runs counterclockwise about
        // the face normal.
        var outerLoop = loops.FirstOrDefault(loop => !loop.IsOpen() && loop.IsCounterclockwise(c.FaceNormal));
        if (outerLoop is null)
        {
            // If no loop qualifies, the loop whose tessellated outline has the largest area is
            // chosen instead. Starting from double.MinValue means the first loop with a finite
            // area always becomes the candidate.
            double maxArea = double.MinValue;
            foreach (var loop in loops)
            {
                var points = new List<Point2D>();
                foreach (var curve in loop)
                    points.AddRange(curve.Tessellate().Select(p => GeometryConverter.ToPointData(p)));
                double area = Converter.GetArea(new Polyline() { Points = points }, Tolerances.SmallTolerance);
                if (area > maxArea)
                {
                    maxArea = area;
                    outerLoop = loop;
                }
            }
        }
        // Every loop other than the chosen outer one, compared by reference, becomes an inner
        // loop.
        var innerLoops = loops.Where(loop => !ReferenceEquals(loop, outerLoop)).Select(loop => (Curve2)ToCurveLoopData(loop)).ToList();
        return new PlanarFaceData(ToCurveLoopData(outerLoop), innerLoops);
    }

    public static FaceData ToFaceData(this Face c)
    {
        // Null goes to the planar path, which returns null for it. Faces that are not planar log
        // an error with their type and return null.
        if (c is null || c is PlanarFace)
            return ToPlanarFaceData((PlanarFace)c);
        return ToUnsupportedFaceData(c);
    }

    private static FaceData ToUnsupportedFaceData(Face c)
    {
        Logger.LogError(string.Format(StringCache.GetText118(), c.GetType()));
        return null;
    }
}
