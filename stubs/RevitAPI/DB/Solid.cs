// Stand-in for Revit's Solid, Face, PlanarFace, Edge and FaceArray: a solid is a straight prism, a polygon profile swept along a vector.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Solid : GeometryObject
    {
        /// <summary>Builds the prism; the outer loop (the first) is turned counterclockwise about the sweep, holes clockwise.</summary>
        internal Solid(IEnumerable<List<XYZ>> profile, XYZ extrusion)
        {
            XYZ dir = extrusion.Normalize();
            Profile = profile.Select((loop, i) => Polygon.Oriented(Polygon.Distinct(loop), dir, i == 0)).ToList();
            Extrusion = extrusion;
            var faces = new List<Face>
            {
                new PlanarFace(-dir, Profile.Cast<IList<XYZ>>()),
                new PlanarFace(dir, Profile.Select(loop => (IList<XYZ>)loop.Select(p => p + extrusion).ToList())),
            };
            foreach (var loop in Profile)
                for (int i = 0; i < loop.Count; i++)
                {
                    XYZ a = loop[i], b = loop[(i + 1) % loop.Count];
                    faces.Add(new PlanarFace((b - a).CrossProduct(dir).Normalize(), new[] { (IList<XYZ>)new List<XYZ> { a, b, b + extrusion, a + extrusion } }));
                }
            Faces = new FaceArray(faces);
        }

        internal List<List<XYZ>> Profile { get; }
        internal XYZ Extrusion { get; }
        internal IEnumerable<XYZ> Vertices => Profile.SelectMany(loop => loop.Concat(loop.Select(p => p + Extrusion)));

        public FaceArray Faces { get; }
        /// <summary>The section square to the sweep times the sweep length.</summary>
        public double Volume => Profile.Sum(loop => Polygon.Normal(loop).DotProduct(Extrusion.Normalize())) / 2 * Extrusion.GetLength();
    }

    public abstract class Face : GeometryObject
    {
        internal Face(IEnumerable<IList<XYZ>> loops) { Loops = loops.ToList(); }

        /// <summary>The outer loop first, counterclockwise about the face normal; holes after it, clockwise.</summary>
        internal List<IList<XYZ>> Loops { get; }

        public IList<CurveLoop> GetEdgesAsCurveLoops() =>
            Loops.Select(loop => CurveLoop.Create(loop.Select((p, i) => (Curve)Line.CreateBound(p, loop[(i + 1) % loop.Count])).ToList())).ToList();
    }

    public class PlanarFace : Face
    {
        internal PlanarFace(XYZ normal, IEnumerable<IList<XYZ>> loops) : base(loops.Select((loop, i) => (IList<XYZ>)Polygon.Oriented(loop, normal, i == 0)))
        {
            FaceNormal = normal;
        }

        public XYZ FaceNormal { get; }
        public XYZ Origin => Loops[0][0];
    }

    public class Edge : GeometryObject
    {
        private readonly XYZ start;
        private readonly XYZ end;

        internal Edge(XYZ start, XYZ end) { this.start = start; this.end = end; }

        public Curve AsCurve() => Line.CreateBound(start, end);
    }

    public class FaceArray : IEnumerable<Face>
    {
        private readonly List<Face> items;

        internal FaceArray(IEnumerable<Face> items) { this.items = items.ToList(); }

        public int Size => items.Count;
        public IEnumerator<Face> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
