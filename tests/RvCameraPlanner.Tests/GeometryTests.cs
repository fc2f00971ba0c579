using System;
using System.Collections.Generic;
using System.Linq;
using Geometry;
using Geometry.Arcs;
using Geometry.Contours;
using Proximity;
using Geometry.Operations;
using Xunit;

namespace RvCameraPlanner.Tests;

public class GeometryTests
{
    private static Point2D P(double x, double y, double z = 0d) => new Point2D { X = x, Y = y, Z = z };

    /// <summary>
    /// The viewpoint is at the origin and the target is at (10, 0). The rim therefore has radius
    /// 10, and the fan spans ±45° about the x axis.
    /// </summary>
    private static Arc2 View() => new Arc2 { Start = P(0, 0), End = P(10, 0), Sweep = Math.PI / 2 };

    /// <summary>
    /// This is a closed square covering x 4..5 and y -1..1. From the origin, its near edge at x = 4
    /// subtends ±atan(1/4).
    /// </summary>
    private static Polyline Square(double z = 0d) => new Polyline { Points = { P(4, -1, z), P(5, -1, z), P(5, 1, z), P(4, 1, z), P(4, -1, z) } };

    private static bool HasVertex(CompositePath path, Point2D point) =>
        path.Segments.Any(c => Converter.AreEqual(c.GetStartPoint(), point, 1e-6));

    /// <summary>
    /// The absolute values are summed so that the rim adds up the same whichever way each arc runs.
    /// </summary>
    private static double RimSweep(CompositePath path) => path.Segments.OfType<ArcData>().Sum(a => Math.Abs(a.Sweep));

    [Fact]
    public void BuildContour_ObstacleBeforeApex_LeavesOutItsShadowAndKeepsItsCorners()
    {
        var contour = View().BuildContour(new List<Polyline> { Square() });

        Assert.True(Converter.IsClosed(contour, 1e-6));
        Assert.True(HasVertex(contour, P(4, 1)) && HasVertex(contour, P(4, -1)));
        // The shadow spans ±atan(1/4) about the centre line; the rest of the rim stays.
        Assert.Equal(Math.PI / 2 - 2 * Math.Atan(0.25), RimSweep(contour), 6);
    }

    [Fact]
    public void BuildContour_NoObstacle_GivesTheWholeFan()
    {
        var contour = View().BuildContour(new List<Polyline>());

        Assert.True(Converter.IsClosed(contour, 1e-6));
        Assert.Equal(2, contour.Segments.OfType<LineSegment>().Count());
        Assert.Single(contour.Segments.OfType<ArcData>());
        Assert.Equal(Math.PI / 2, RimSweep(contour), 6);
    }

    [Fact]
    public void BuildContour_OpenRegionAboveThePlane_IsClosedAndProjected()
    {
        var open = Square(2d);
        // Dropping the repeated last point leaves the raised square open. It must still cast the
        // same shadow as the flat, closed one.
        open.Points.RemoveAt(4);

        var contour = View().BuildContour(new List<Polyline> { open });

        Assert.True(HasVertex(contour, P(4, 1)));
        Assert.Equal(Math.PI / 2 - 2 * Math.Atan(0.25), RimSweep(contour), 6);
    }

    [Fact]
    public void BuildContour_RegionAroundTheViewpoint_IsSkipped()
    {
        // The origin lies inside this region, so it can cast no usable shadow and the whole rim
        // must remain.
        var around = new Polyline { Points = { P(-1, -1), P(1, -1), P(1, 1), P(-1, 1), P(-1, -1) } };

        Assert.Equal(Math.PI / 2, RimSweep(View().BuildContour(new List<Polyline> { around })), 6);
    }

    [Fact]
    public void BuildContour_SweepOutOfRangeOrNullInput_GivesNull()
    {
        var wide = View();
        // 7 radians is more than a full turn (about 6.283).
        wide.Sweep = 7d;

        Assert.Null(wide.BuildContour(new List<Polyline>()));
        Assert.Null(View().BuildContour(null));
    }

    [Fact]
    public void CreateArcFromChord_ThenToPath_GivesRadiusArcRadius()
    {
        var arc = ArcFactory.CreateArcFromChord(P(0, 0), P(1, 0), 2d);

        var wedge = arc.ToPath(arc.Sweep);

        Assert.Equal(Math.PI / 2, arc.Sweep, 12);
        Assert.Equal(3, wedge.Segments.Count);
        var rim = Assert.IsType<ArcData>(wedge.Segments[1]);
        Assert.True(Converter.AreEqual(rim.GetStartPoint(), P(1, 0), 1e-9) && Converter.AreEqual(rim.GetEndPoint(), P(0, 1), 1e-9));
        // The rim's radius equals the chord length of 1, and the wedge turns π/2 from (1, 0) to
        // (0, 1) about (0, 0).
        Assert.Equal(1d, rim.Radius, 9);
        Assert.True(Converter.AreEqual(wedge.Segments[2].GetEndPoint(), P(0, 0), 1e-9));
    }

    [Fact]
    public void ToPath_FullTurn_GivesOneCircleThatIsAnArc()
    {
        // A full turn gives one closed arc and no side lines.
        var circle = Assert.IsAssignableFrom<ArcData>(Assert.Single(View().ToPath(2 * Math.PI).Segments));

        Assert.Equal(10d, circle.Radius, 9);
        Assert.Equal(2 * Math.PI, circle.Sweep, 9);
    }

    [Fact]
    public void ToArrow_SpansTheSweepAtTheTarget()
    {
        var arrow = Assert.IsType<Polyline>(new Arc2 { Start = P(0, 0), End = P(10, 0), Sweep = Math.PI / 3 }.ToArrow());

        // The half-width at the target is 10 × sin(π/6) = 5, giving corners at (10, ±5).
        Assert.True(Converter.AreEqual(arrow.Points[1], P(10, 5), 1e-9) && Converter.AreEqual(arrow.Points[2], P(10, -5), 1e-9));
        Assert.True(Converter.IsClosed(arrow, 1e-9));
    }

    [Fact]
    public void FitArcs_KeepsArcsOnTheViewCircleAndTurnsOtherPiecesIntoChords()
    {
        // This arc has radius 10 about the origin, so it lies on the view circle and must be kept
        // as the same object.
        var onCircle = Builder.CreateArc(P(10, 0), P(Math.Sqrt(50), Math.Sqrt(50)), P(0, 10), 1e-6);
        // This bulge from (0, 5) to (0, 0) is off the view circle, so it is replaced by its chord.
        var bulge = Builder.CreateArc(P(0, 5), P(-1, 2.5), P(0, 0), 1e-6);
        var path = new CompositePath { Segments = { onCircle, Builder.CreateLine(P(0, 10), P(0, 5)), bulge, Builder.CreateLine(P(0, 0), P(10, 0)) } };

        var fitted = path.FitArcs(View());

        Assert.Equal(3, fitted.Segments.Count);
        Assert.Same(onCircle, fitted.Segments[0]);
        // The chord of the bulge carries on the line before it, so the two become one.
        var side = Assert.IsType<LineSegment>(fitted.Segments[1]);
        Assert.True(Converter.AreEqual(side.Start, P(0, 10), 1e-9) && Converter.AreEqual(side.End, P(0, 0), 1e-9));
        Assert.IsType<LineSegment>(fitted.Segments[2]);
    }

    [Fact]
    public void ClipToInterval_MovesACopyAndRefusesACollapsingTransform()
    {
        var view = View();
        var shift = new Matrix4();
        // The expected end of (12, 0) assumes a new Matrix4 starts as identity, with this entry
        // adding 2 to x.
        shift.Values[0, 3] = 2d;

        var moved = view.ClipToInterval(shift);
        // Zeroing the x scale collapses the x axis. This runs after the first call, so the copy
        // already made stays unchanged.
        shift.Values[0, 0] = 0d;

        Assert.True(Converter.AreEqual(moved.End, P(12, 0), 1e-9) && Converter.AreEqual(view.End, P(10, 0), 1e-9));
        Assert.Null(view.ClipToInterval(shift));
    }

    private static Parts.Shape Part(Point2D origin, double tilt = 0d, Profiles.Profile profile = null)
    {
        profile ??= new Profiles.Profile { Curves = { Builder.CreatePolyline(new List<Point2D> { P(0, 0), P(1, 0), P(1, 1), P(0, 1), P(0, 0) }) } };
        // The x axis is tilted in the X–Z plane; a tilt of 0 keeps the part flat.
        var frame = new Context { Origin = origin, XAxis = new Vector { X = Math.Cos(tilt), Z = Math.Sin(tilt) } };
        return new Parts.Shape { Frame = frame, Profile = profile, Thickness = 1d };
    }

    [Fact]
    public void MinimumDistance_NearPartsGiveTheGapAndFarOnesNaN()
    {
        // Unit squares with origins 3 apart leave a gap from x = 1 to x = 3, which is 2.
        Assert.Equal(2d, Part(P(0, 0)).MinimumDistance(Part(P(3, 0))), 9);
        Assert.False(Part(P(0, 0)).IsCloseTo(Part(P(3, 0, 5))));
        // A part raised 5 in z is not in the same plane, so it gives NaN rather than a distance.
        Assert.True(double.IsNaN(Part(P(0, 0)).MinimumDistance(Part(P(3, 0, 5)))));
        Assert.True(double.IsNaN(Part(P(0, 0)).MinimumDistance(null)));
    }

    [Fact]
    public void MinimumDistance_PlaneToleranceGovernsThePlaneTest()
    {
        // A tilt of 0.01 rad is within the plane tolerance of 0.1, so the parts still count as
        // coplanar.
        Assert.Equal(2d, Part(P(0, 0)).MinimumDistance(Part(P(3, 0), 0.01), planeTolerance: 0.1), 4);
    }

    [Fact]
    public void IsCloseTo_ConnectionLengthLimitsRoundParts()
    {
        var near = Part(P(0, 0), profile: new Profiles.Circle { Radius = 2d });
        var far = Part(P(10, 0), profile: new Profiles.Circle { Radius = 2d });

        // The origins are 10 apart, yet a limit of 8 accepts the pair, so the limit is applied to
        // the gap between the rims.
        Assert.True(near.IsCloseTo(far));
        Assert.False(near.IsCloseTo(far, 1d));
        Assert.True(near.IsCloseTo(far, 8d));
    }
}
