using System.Collections.Generic;
using Geometry;
using Topology;
using Display;

namespace Descriptions
{
    /// <summary>
    /// A straight member from Start to End. Its cross-section is the item CrossSection, a Wrapper of
    /// the profile curves.
    /// </summary>
    public class Section
    {
        public Vertex Start { get; set; }

        public Vertex End { get; set; }

        public DisplayItem CrossSection { get; set; }
    }

    /// <summary>
    /// A body placed at its Position, with a mesh of Vertices and of Faces that index them.
    /// </summary>
    public class Body : Vertex
    {
        public List<Vertex> Vertices { get; set; } = new List<Vertex>();

        public List<Face> Faces { get; set; } = new List<Face>();
    }

    /// <summary>
    /// Points and the quads that join them by index.
    /// </summary>
    public class Mesh : Shape
    {
        public List<Point2D> Vertices { get; set; } = new List<Point2D>();

        public List<IndexQuad> Quads { get; set; } = new List<IndexQuad>();
    }

    /// <summary>
    /// The vertex indices of one face, in order round it. A triangle has no fourth vertex, so
    /// FourthIndex starts at -1.
    /// </summary>
    public class IndexQuad
    {
        public int FirstIndex { get; set; }

        public int SecondIndex { get; set; }

        public int ThirdIndex { get; set; }

        public int FourthIndex { get; set; } = -1;
    }

    /// <summary>
    /// A face of a section: its outline Segment and its Normal, the section's axis.
    /// </summary>
    public class PathNode : Shape
    {
        public Curve2 Segment { get; set; }

        public Vector Normal { get; set; }
    }

    /// <summary>
    /// A named element drawn along Path.
    /// </summary>
    public class DisplayElement : IIdentified
    {
        public Curve2 Path { get; set; }
    }

    /// <summary>
    /// The kind of a measured value, which names it in a description.
    /// </summary>
    public enum ShapeKind
    {
        wz,
        XA,
        Xa,
        XB,
        Xb,
        XC,
        Xc,
        XD,
        Xd,
        XE,
        Xe,
        XF,
        Xf,
        XG
    }

    /// <summary>
    /// Six measured values, each with its kind.
    /// </summary>
    public record Measurements(ShapeKind Kind1, ShapeKind Kind2, ShapeKind Kind3, ShapeKind Kind4, ShapeKind Kind5, ShapeKind Kind6,
        double Value1, double Value2, double Value3, double Value4, double Value5, double Value6) : Describable;
}
