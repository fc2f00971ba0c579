using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Geometry;
using GeometryConversion;
using Xunit;

namespace RvCameraPlanner.Tests;

public class GeometryConversionTests
{
    /// <summary>
    /// The tolerance of 1e-9 absorbs the rounding from the feet-to-metres conversion and back, so
    /// exact equality would fail.
    /// </summary>
    private static void Same(XYZ expected, XYZ actual) => Assert.True(expected.IsAlmostEqualTo(actual, 1e-9), $"{expected} != {actual}");

    [Fact]
    public void Line_RoundTripsThroughMetres()
    {
        var line = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 3));

        var data = (Geometry.LineSegment)line.ToCurveData();
        var back = (Line)data.ToRevitCurve();

        // The end at 10 feet becomes 10 × 0.3048 = 3.048 metres.
        Assert.Equal(3.048, data.End.X, 9);
        Same(line.GetEndPoint(0), back.GetEndPoint(0));
        Same(line.GetEndPoint(1), back.GetEndPoint(1));
    }

    [Fact]
    public void Arc_CrossingItsXDirection_RoundTripsWithStartBelowEnd()
    {
        var plane = Plane.CreateByOriginAndBasis(new XYZ(1, 2, 0), XYZ.BasisX, XYZ.BasisY);
        // The arc runs from -0.5 to 1.0 radians, so it crosses angle 0 of the plane; its start
        // angle must still come out below its end angle.
        var arc = Arc.Create(plane, 5, -0.5, 1.0);

        var data = (ArcData)arc.ToCurveData();
        var back = (Arc)data.ToRevitCurve();

        Assert.True(data.StartAngle < data.EndAngle);
        // A radius of 5 feet becomes 1.524 metres.
        Assert.Equal(5 * 0.3048, data.Radius, 9);
        Same(arc.GetEndPoint(0), back.GetEndPoint(0));
        Same(arc.GetEndPoint(1), back.GetEndPoint(1));
        Same(arc.Center, back.Center);
    }

    [Fact]
    public void OpenPolyLine_StaysOpen()
    {
        var data = PolyLine.Create(new List<XYZ> { new XYZ(0, 0, 0), new XYZ(10, 0, 0), new XYZ(10, 10, 0) }).ToPolylineData();

        Assert.Equal(3, data.Points.Count);
        Assert.Equal(3.048, data.Points[2].Y, 9);
    }

    [Fact]
    public void CurveLoop_RoundTripsSegmentBySegment_ButNotAsOneCurve()
    {
        var a = new XYZ(0, 0, 0);
        var b = new XYZ(4, 0, 0);
        var c = new XYZ(4, 4, 0);
        var loop = CurveLoop.Create(new List<Curve> { Line.CreateBound(a, b), Arc.Create(b, c, new XYZ(5, 2, 0)), Line.CreateBound(c, a) });

        var data = loop.ToCurveLoopData();
        var back = CurveLoop.Create(data.Segments.Select(s => s.ToRevitCurve()).ToList());

        Assert.IsType<ArcData>(data.Segments[1]);
        Assert.False(back.IsOpen());
        foreach (var (original, rebuilt) in loop.Zip(back))
        {
            Same(original.GetEndPoint(0), rebuilt.GetEndPoint(0));
            Same(original.GetEndPoint(1), rebuilt.GetEndPoint(1));
        }
        // Only a path of one segment maps to a single Revit curve.
        Assert.Null(data.ToRevitCurve());
    }
}
