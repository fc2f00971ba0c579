// Stand-in for Revit's GeometryElement, GeometryInstance and Options: the geometry an element hands out.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        private readonly List<GeometryObject> objects;

        internal GeometryElement(IEnumerable<GeometryObject> objects) { this.objects = objects.ToList(); }

        public IEnumerator<GeometryObject> GetEnumerator() => objects.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Every point the objects reach, for bounding boxes.</summary>
        internal static IEnumerable<XYZ> PointsOf(IEnumerable<GeometryObject> objects) => objects.SelectMany(o => o switch
        {
            Curve c => c.Tessellate(),
            Solid s => s.Vertices,
            PolyLine p => p.GetCoordinates(),
            GeometryInstance g => PointsOf(g.GetInstanceGeometry()),
            _ => Enumerable.Empty<XYZ>(),
        });
    }

    /// <summary>Shared (symbol) geometry placed by a transform.</summary>
    public class GeometryInstance : GeometryObject
    {
        private readonly List<GeometryObject> symbolGeometry;

        public GeometryInstance(IEnumerable<GeometryObject> symbolGeometry, Transform transform)
        {
            this.symbolGeometry = symbolGeometry.ToList();
            Transform = transform;
        }

        public Transform Transform { get; }

        public GeometryElement GetInstanceGeometry() => new GeometryElement(symbolGeometry.Select(o => o switch
        {
            Curve c => c.CreateTransformed(Transform),
            Solid s => SolidUtils.CreateTransformed(s, Transform),
            PolyLine p => PolyLine.Create(p.GetCoordinates().Select(Transform.OfPoint).ToList()),
            GeometryInstance g => new GeometryInstance(g.symbolGeometry, Transform.Multiply(g.Transform)),
            _ => o,
        }));
    }

    /// <summary>
    /// Empty here; Revit's Options also carries detail level, view and reference settings.
    /// </summary>
    public class Options
    {
    }
}
