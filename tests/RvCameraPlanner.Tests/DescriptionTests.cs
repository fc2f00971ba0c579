using System;
using System.Collections.Generic;
using System.Linq;
using App.Sailing;
using Computation;
using Data;
using Describing;
using Descriptions;
using Entries;
using Geometry;
using Instruments.Quotes;
using Records;
using Topology;
using Profiles;
using Xunit;
using Body = Descriptions.Body;

namespace RvCameraPlanner.Tests;

public class DescriptionTests
{
    /// <summary>
    /// Keys are matched to samples by their text, as 7 to "7".
    /// </summary>
    private class Tag : IKeyedData
    {
        public object Key { get; set; }
    }

    private static Point2D P(double x, double y, double z = 0d) => new Point2D { X = x, Y = y, Z = z };

    private static Vertex V(double x, double y, double z = 0d) => new Vertex { Position = P(x, y, z) };

    private static T Tagged<T>(T owner, object key)
    {
        AttachedData.Attach(owner, new Tag { Key = key });
        return owner;
    }

    private static LineSegment L(Point2D a, Point2D b) => new LineSegment { Start = a, End = b };

    /// <summary>
    /// A 2 by 1 rectangle given as loose lines, out of order and one of them reversed.
    /// </summary>
    private static List<Curve2> Rectangle(double size = 1d) => new List<Curve2>
    {
        L(P(0, 0), P(2 * size, 0)), L(P(0, size), P(2 * size, size)), L(P(2 * size, 0), P(2 * size, size)), L(P(0, size), P(0, 0))
    };

    private static Curve2 Shifted(Curve2 curve, double x) => Geometry.Operations.CurveOps.Move(curve, new Vector { X = x });

    /// <summary>
    /// A vertical section from (1, 2, 0) to (1, 2, 5).
    /// </summary>
    private static Section Column(List<Curve2> profile) =>
        new Section { Start = V(1, 2), End = V(1, 2, 5), CrossSection = new Wrapper { Profile = new Profile { Curves = profile } } };

    private static void AssertPoint(double x, double y, double z, Point2D point)
    {
        Assert.Equal(x, point.X, 9);
        Assert.Equal(y, point.Y, 9);
        Assert.Equal(z, point.Z, 9);
    }

    [Fact]
    public void CreateMeshes_MovesEachVertexInItsSampleFrameAndKeepsTrianglesAndQuads()
    {
        var body = Tagged(new Body { Vertices = { Tagged(V(0, 0), 0), Tagged(V(1, 0), 1), Tagged(V(1, 1), 2), Tagged(V(0, 1), 3) } }, 7);
        body.Faces.AddRange(new[] { new Face { Indices = { 0, 1, 2 } }, new Face { Indices = { 0, 1, 2, 3 } }, new Face { Indices = { 0, 1 } }, new Face { Indices = { 0, 1, 2, 3, 0 } } });
        // XAxis (0, 1, 0) and YAxis (−1, 0, 0) give the normal (0, 0, 1) that W follows.
        var frame = new Context { XAxis = new Vector { Y = 1 }, YAxis = new Vector { X = -1 } };
        var set = new SampleSet { Key = "7", Items = { new VertexSample { Key = "0", Frame = frame, U = 1 }, new VertexSample { Key = "1", Frame = frame, V = 1 }, new VertexSample { Key = "2", Frame = frame, W = 1 }, new VertexSample { Key = "3", Frame = frame } } };

        // Zoom 2 doubles every offset.
        var mesh = new List<Body> { body }.CreateMeshes(new List<SampleSet> { set }, typeof(Tag), null, 2d).Single();

        // (0, 0) plus U · XAxis · 2 = (0, 2, 0).
        AssertPoint(0, 2, 0, mesh.Vertices[0]);
        // (1, 0) plus V · YAxis · 2 = (−1, 0, 0).
        AssertPoint(-1, 0, 0, mesh.Vertices[1]);
        // (1, 1) plus W · normal · 2 = (1, 1, 2).
        AssertPoint(1, 1, 2, mesh.Vertices[2]);
        // A sample with no offsets leaves the vertex in place.
        AssertPoint(0, 1, 0, mesh.Vertices[3]);
        // Faces of fewer than three or more than four vertices are dropped; a triangle has no fourth index.
        Assert.Equal(new[] { (0, 1, 2, -1), (0, 1, 2, 3) }, mesh.Quads.Select(q => (q.FirstIndex, q.SecondIndex, q.ThirdIndex, q.FourthIndex)));
    }

    [Fact]
    public void CreateMeshes_SkipsBodiesWithoutDataAndEmptiesTheMeshOfAVertexWithoutSample()
    {
        var bare = new Body { Vertices = { V(0, 0) } };
        var partial = Tagged(new Body { Vertices = { Tagged(V(0, 0), 0), Tagged(V(1, 0), 1) } }, 7);
        var set = new SampleSet { Key = "7", Items = { new VertexSample { Key = "0", Frame = new Context() } } };

        // The bare body has no Tag, so it gives no mesh; vertex 1 of the other has no sample, so
        // that mesh is empty.
        var meshes = new List<Body> { bare, partial }.CreateMeshes(new List<SampleSet> { set }, typeof(Tag), null);

        Assert.Empty(Assert.Single(meshes).Vertices);
    }

    [Fact]
    public void CreatePolylines_PlacesSamplesAlongTheSectionInRatioOrderWithZoomedOffsets()
    {
        // Key 1 matches samples keyed "1"; the sample keyed "2" belongs to no section here.
        var section = Tagged(new Section { Start = V(0, 0), End = V(10, 0) }, 1);
        var samples = new List<Sample>
        {
            new Sample { Key = "1", Ratio = 0.5, OffsetX = 1 },
            new Sample { Key = "1", Ratio = 0.2, OffsetY = 1, OffsetZ = -1 },
            new Sample { Key = "2", Ratio = 0.9 }
        };

        var line = (Polyline)new List<Section> { section }.CreatePolylines(samples, typeof(Tag), null, 2d).Single();

        Assert.Equal(2, line.Points.Count);
        // Ratio 0.2 gives (2, 0, 0), plus (0, 1, −1) · 2 = (2, 2, −2); it comes first though
        // listed second.
        AssertPoint(2, 2, -2, line.Points[0]);
        // Ratio 0.5 gives (5, 0, 0), plus OffsetX 1 · 2 = (7, 0, 0).
        AssertPoint(7, 0, 0, line.Points[1]);
    }

    [Fact]
    public void CreatePolylines_Swept_CopiesEachFaceOutlineToEverySample()
    {
        var section = Tagged(Column(Rectangle()), 1);
        var samples = new List<Sample> { new Sample { Key = "1", Ratio = 1, OffsetX = 1 }, new Sample { Key = "1", Ratio = 0 } };

        var surface = (SweptSurface)new List<Section> { section }.CreatePolylines(samples, typeof(Tag), null, 1d, true).Single();

        // One outline per sample, in ratio order.
        Assert.Equal(2, surface.Curves.Count);
        AssertPoint(1, 2, 0, surface.Curves[0].GetStartPoint());
        // Ratio 1 puts the copy at z 5, and OffsetX 1 at zoom 1 moves it to x 2.
        AssertPoint(2, 2, 5, surface.Curves[1].GetStartPoint());
    }

    [Fact]
    public void CreatePolylinesAndMeshes_GiveNothingForADataTypeThatIsNotKeyed()
    {
        var section = Tagged(new Section { Start = V(0, 0), End = V(1, 0) }, 1);
        var samples = new List<Sample> { new Sample { Key = "1" } };

        // string does not implement IKeyedData, and null names no type.
        Assert.Empty(new List<Section> { section }.CreatePolylines(samples, typeof(string), null));
        Assert.Empty(new List<Section> { section }.CreatePolylines(samples, null, null));
        Assert.Empty(new List<Body>().CreateMeshes(new List<SampleSet>(), typeof(string), null));
    }

    [Fact]
    public void SectionFaces_JoinsTheProfileIntoOneOutlineAtTheSectionStart()
    {
        var face = (PathNode)Column(Rectangle()).SectionFaces().Single();

        var outline = (CompositePath)face.Segment;
        Assert.Equal(4, outline.Segments.Count);
        // The loose, reversed lines are joined end to end.
        Assert.True(outline.IsClosed(1e-9));
        AssertPoint(1, 2, 0, outline.GetStartPoint());
        // Corner (2, 1) moved to the start (1, 2, 0) is (3, 3).
        Assert.Contains(outline.Segments, c => Math.Abs(c.GetEndPoint().X - 3) < 1e-9 && Math.Abs(c.GetEndPoint().Y - 3) < 1e-9);
        // The normal is End − Start, of length 5, not a unit vector.
        AssertPoint(0, 0, 5, P(face.Normal.X, face.Normal.Y, face.Normal.Z));
    }

    [Fact]
    public void SectionFaces_AsBox_GivesTheBoundsAtStartAndEndJoinedBySixQuads()
    {
        var mesh = (Mesh)Column(Rectangle()).SectionFaces(true).Single();

        // The profile's bounds, x 1 to 3 and y 2 to 3, first at z 0 and then at z 5.
        var expected = new[] { (1, 2, 0), (1, 3, 0), (3, 3, 0), (3, 2, 0), (1, 2, 5), (1, 3, 5), (3, 3, 5), (3, 2, 5) };
        Assert.Equal(expected, mesh.Vertices.Select(p => ((int)Math.Round(p.X), (int)Math.Round(p.Y), (int)Math.Round(p.Z))));
        // Bottom, then the four sides in turn, then top.
        Assert.Equal(new[] { (0, 1, 2, 3), (0, 1, 5, 4), (1, 2, 6, 5), (2, 3, 7, 6), (3, 0, 4, 7), (4, 5, 6, 7) },
            mesh.Quads.Select(q => (q.FirstIndex, q.SecondIndex, q.ThirdIndex, q.FourthIndex)));
    }

    [Fact]
    public void SectionFaces_NeedsAWrappedProfile()
    {
        // A section with no CrossSection gives no faces.
        Assert.Empty(new Section { Start = V(0, 0), End = V(0, 0, 1) }.SectionFaces());
        Assert.Null(((Section)null).SectionFaces());
    }

    [Fact]
    public void SmallestFacet_TakesTheFaceOfLeastArea()
    {
        // A 4 by 2 rectangle of area 8, and a 2 by 1 one of area 2 moved 10 along x.
        var section = Column(Rectangle(2d).Concat(Rectangle().Select(c => Shifted(c, 10))).ToList());

        var smallest = (PathNode)section.SmallestFacet();

        // The smaller rectangle, once moved to the section start, lies past x 10.
        Assert.True(smallest.Segment.GetStartPoint().X > 10);
        // false gives every face in a group instead.
        Assert.Equal(2, ((GeometryGroup)section.SmallestFacet(false)).Children.Count);
        var bare = new Section { Start = V(1, 2), End = V(1, 2, 5) };
        // With no faces, one facet is null and all facets are an empty group.
        Assert.Null(bare.SmallestFacet());
        Assert.Empty(((GeometryGroup)bare.SmallestFacet(false)).Children);
    }

    [Fact]
    public void DivideSection_GivesCountPlusOnePointsBetweenTheOffsets()
    {
        var section = new Section { Start = V(0, 0), End = V(10, 0) };

        // 5 parts of 10 give 6 points 2 apart.
        Assert.Equal(new[] { 0d, 2, 4, 6, 8, 10 }, section.DivideSection(5).Select(p => Math.Round(p.X, 9)));
        // Offsets 1 and 2 trim the span to 1 to 8, cut into 7 parts.
        Assert.Equal(new[] { 1d, 2, 3, 4, 5, 6, 7, 8 }, section.DivideSection(7, 1, 2).Select(p => Math.Round(p.X, 9)));
        // A count of 0 still gives two points.
        Assert.Equal(2, section.DivideSection(0).Count);
    }

    [Fact]
    public void ComputeValue_ReadsTheHeightAtTheParameterAlongThePath()
    {
        // The path length is 3 + 4 = 7.
        var element = new DisplayElement { Path = new Polyline { Points = { P(0, 0), P(3, 0), P(3, 0, 4) } } };
        var derivatives = new double[0];

        // 5/7 of 7 is 5, which is 2 up the vertical leg, so the height is 2.
        Assert.Equal(2d, element.ComputeValue(5d / 7d), 9);
        Assert.Equal(2d, element.ComputeValueWithDerivatives(5d / 7d, ref derivatives), 9);
        // On the vertical leg the height rises 4 while the parameter moves 4/7, so dz/dt = 7.
        Assert.Equal(7d, Assert.Single(derivatives), 9);
        // 0.2 · 7 = 1.4 lies on the flat leg.
        Assert.Equal(0d, element.ComputeValue(0.2), 9);
    }

    [Fact]
    public void ComputeValue_OfAMissingElementIsZeroAndKeepsTheDerivatives()
    {
        var derivatives = new[] { 3d };

        // A null element gives 0 and leaves the array as passed.
        Assert.Equal(0d, ((DisplayElement)null).ComputeValueWithDerivatives(0.5, ref derivatives));
        Assert.Equal(new[] { 3d }, derivatives);
    }

    [Fact]
    public void DescribedName_IsTheNameTheRecordOverrides()
    {
        // Each record type names itself by a different property.
        Assert.Equal("s", new ShipProfile { Label = "s" }.DescribedName());
        Assert.Equal("b", new BoatProfile { Caption = "b" }.DescribedName());
        Assert.Equal("c", new ChartStyle { Title = "c" }.DescribedName());
        Assert.Equal("e", new DisplayElement { Title = "e" }.DisplayName());
    }

    [Fact]
    public void DescribeDynamic_PicksTheOverloadOfTheRuntimeType()
    {
        Describable entry = new PairEntry(37, 5);

        Assert.Contains("37", entry.DescribeDynamic());
        // Profile has no Describe overload to bind, so the call fails at run time.
        Assert.Throws<Microsoft.CSharp.RuntimeBinder.RuntimeBinderException>(() => ((Describable)new Profile()).DescribeDynamic());
    }
}

public class InstrumentTests
{
    private static YieldQuote Yield(string first, int second, int rank, double weight) => new YieldQuote(first, second, rank, weight, 0, 0, 0, 0, 0, 0, 0);

    private static OptionQuote Option(string label, string code, string group, string region, int slot, double amount, double factor = 0) =>
        new OptionQuote(label, code, group, region, slot, amount, (QuoteMode)0, factor, (QuoteCategory)0, Orientation.Default, 0, 0, 0, 0, 0, 0, 0, 0);

    [Fact]
    public void InstrumentBase_OrdersByFirstKeySecondKeyRankWeight_AndOtherRecordsByTypeName()
    {
        // The OptionQuote sorts first because its type name precedes YieldQuote's.
        var records = new List<IRecord> { Yield("b", 0, 0, 0), Yield("a", 2, 0, 0), Yield("a", 1, 5, 0), Yield("a", 1, 4, 9), Yield("a", 1, 4, 1), Option("z", "z", "z", "z", 0, 0) };

        records.Sort((a, b) => ((IComparable<IRecord>)a).CompareTo(b));

        Assert.IsType<OptionQuote>(records[0]);
        Assert.Equal(new[] { "a1-4-1", "a1-4-9", "a1-5-0", "a2-0-0", "b0-0-0" },
            records.Skip(1).Cast<YieldQuote>().Select(r => $"{r.FirstKey}{r.SecondKey}-{r.Rank}-{r.Weight}"));
        // Comparing to null throws instead of ordering null first.
        Assert.Throws<NullReferenceException>(() => Yield("a", 1, 1, 1).CompareTo(null));
    }

    [Fact]
    public void DerivativeBase_OrdersByLabelRegionSlotGroupCodeAmount_IgnoringTheCriteria()
    {
        var regionFirst = Option("a", "z", "z", "a", 9, 9);
        var groupFirst = Option("a", "a", "a", "b", 0, 0);

        // Region a before b decides, though the later keys of regionFirst are larger.
        Assert.True(regionFirst.CompareTo(groupFirst) < 0);
        // Slot 1 after 0 decides before group.
        Assert.True(Option("a", "a", "a", "a", 1, 0).CompareTo(Option("a", "a", "b", "a", 0, 0)) > 0);
        // Group decides before code.
        Assert.True(Option("a", "a", "b", "a", 0, 0).CompareTo(Option("a", "b", "a", "a", 0, 0)) > 0);
        // Code decides before amount.
        Assert.True(Option("a", "b", "a", "a", 0, 0).CompareTo(Option("a", "a", "a", "a", 0, 1)) > 0);
        // Only the factor differs, and it is ignored.
        Assert.Equal(0, Option("a", "a", "a", "a", 0, 1, factor: 5).CompareTo(Option("a", "a", "a", "a", 0, 1)));
        // Against another record type the type names decide: OptionQuote before YieldQuote.
        Assert.True(regionFirst.CompareTo(Yield("a", 0, 0, 0)) < 0);
    }
}
