using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace CameraFieldOfView
{
    /// <summary>
    /// Element ids, locations, boxes and solids as the coverage builder needs them.
    /// </summary>
    public static class ElementGeometryHelper
    {
        public static long GetIdValue(ElementId id) => id.Value;

        /// <summary>
        /// The location point, or the placement's origin when asked for it or when the instance
        /// is not placed by a point.
        /// </summary>
        public static XYZ GetLocationPoint(FamilyInstance instance, bool useTransformOrigin) =>
            !useTransformOrigin && instance.Location is LocationPoint location ? location.Point : instance.GetTotalTransform().Origin;

        /// <summary>
        /// The visible link instance that shows the linked document, from the links the last
        /// coverage run found in its view.
        /// </summary>
        public static RevitLinkInstance GetLinkInstance(Document linkDocument) =>
            FieldOfViewBuilder.LinkInstancesByName != null && FieldOfViewBuilder.LinkInstancesByName.TryGetValue(linkDocument.PathName, out var linkInstance) ? linkInstance : null;

        /// <summary>
        /// The loop's corners in order; curved parts give their tessellation points.
        /// </summary>
        public static List<XYZ> GetPoints(CurveLoop curveLoop) =>
            curveLoop.Select(c => c.Tessellate()).SelectMany(points => points.Take(points.Count - 1)).ToList();

        /// <summary>
        /// The element's solids that have volume, also those inside family instances, moved by
        /// the transform when one is given.
        /// </summary>
        public static List<Solid> GetSolids(Element element, Autodesk.Revit.DB.Options options, Transform transform)
        {
            var solids = new List<Solid>();
            CollectSolids(element.get_Geometry(options), solids);
            return transform == null ? solids : solids.Select(s => SolidUtils.CreateTransformed(s, transform)).ToList();
        }

        private static void CollectSolids(IEnumerable<GeometryObject> geometry, List<Solid> solids)
        {
            foreach (var geometryObject in geometry ?? Enumerable.Empty<GeometryObject>())
            {
                if (geometryObject is Solid solid && solid.Volume > 0) solids.Add(solid);
                else if (geometryObject is GeometryInstance instance) CollectSolids(instance.GetInstanceGeometry(), solids);
            }
        }

        /// <summary>
        /// Whether the element's box, moved by the link transform when there is one, meets the box.
        /// </summary>
        public static bool Intersects(BoundingBoxXYZ boundingBox, Element element, Transform transform)
        {
            var elementBox = element.get_BoundingBox(null);
            if (elementBox == null) return false;
            if (transform != null && !transform.IsIdentity) elementBox = Transformed(elementBox, transform);
            return elementBox.Min.X <= boundingBox.Max.X && elementBox.Max.X >= boundingBox.Min.X
                && elementBox.Min.Y <= boundingBox.Max.Y && elementBox.Max.Y >= boundingBox.Min.Y
                && elementBox.Min.Z <= boundingBox.Max.Z && elementBox.Max.Z >= boundingBox.Min.Z;
        }

        /// <summary>
        /// Whether the point lies inside the solid: the solid is cut at the point's height and the
        /// point tested against the cut's outline in plan.
        /// </summary>
        public static bool Intersects(XYZ point, Solid solid)
        {
            Solid upper;
            try { upper = BooleanOperationsUtils.CutWithHalfSpace(solid, Plane.CreateByNormalAndOrigin(XYZ.BasisZ, point)); }
            catch (Exception) { return false; }
            if (upper == null) return false;
            var loops = upper.Faces.OfType<PlanarFace>()
                .Where(f => Math.Abs(f.FaceNormal.Z + 1) < 1e-6 && Math.Abs(f.Origin.Z - point.Z) < 1e-6)
                .SelectMany(f => f.GetEdgesAsCurveLoops()).Select(GetPoints);
            // Crossings of a ray from the point along X: an odd count over all loops is inside.
            int crossings = loops.Sum(loop => loop.Where((a, i) =>
            {
                var b = loop[(i + 1) % loop.Count];
                return (a.Y > point.Y) != (b.Y > point.Y) && point.X < (b.X - a.X) * (point.Y - a.Y) / (b.Y - a.Y) + a.X;
            }).Count());
            return crossings % 2 == 1;
        }

        /// <summary>
        /// The box around the transformed corners of the box.
        /// </summary>
        public static BoundingBoxXYZ Transformed(BoundingBoxXYZ boundingBox, Transform transform)
        {
            var corners = new[] { boundingBox.Min.X, boundingBox.Max.X }
                .SelectMany(x => new[] { boundingBox.Min.Y, boundingBox.Max.Y }.SelectMany(y => new[] { boundingBox.Min.Z, boundingBox.Max.Z }.Select(z => transform.OfPoint(new XYZ(x, y, z)))))
                .ToList();
            return Around(corners);
        }

        public static BoundingBoxXYZ Union(List<BoundingBoxXYZ> boundingBoxes) =>
            Around(boundingBoxes.SelectMany(b => new[] { b.Min, b.Max }).ToList());

        private static BoundingBoxXYZ Around(List<XYZ> points) => new BoundingBoxXYZ
        {
            Min = new XYZ(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
            Max = new XYZ(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z))
        };
    }

    public static class ActiveViewProvider
    {
        public static View GetActiveView(Document document) => document?.ActiveView;
    }

    public static class RevitCurveExtensions
    {
        /// <summary>
        /// The line seen square onto the plane; null when it is seen end-on.
        /// </summary>
        public static Curve Project(Line line, Plane plane)
        {
            XYZ start = Foot(line.GetEndPoint(0), plane), end = Foot(line.GetEndPoint(1), plane);
            return start.IsAlmostEqualTo(end) ? null : Line.CreateBound(start, end);
        }

        private static XYZ Foot(XYZ point, Plane plane) => point - plane.Normal * (point - plane.Origin).DotProduct(plane.Normal);
    }
}
