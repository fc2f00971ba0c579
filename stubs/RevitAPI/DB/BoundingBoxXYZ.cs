// Stand-in for Revit's BoundingBoxXYZ and Outline: axis-aligned boxes given by two corners.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class BoundingBoxXYZ
    {
        public XYZ Min { get; set; }
        public XYZ Max { get; set; }
        /// <summary>Maps the box's own coordinates to model coordinates.</summary>
        public Transform Transform { get; set; } = Transform.Identity;

        internal BoundingBoxXYZ Copy() => new BoundingBoxXYZ { Min = Min, Max = Max, Transform = new Transform(Transform) };

        internal static BoundingBoxXYZ Around(IEnumerable<XYZ> points)
        {
            var list = points.ToList();
            if (list.Count == 0) return null;
            return new BoundingBoxXYZ
            {
                Min = new XYZ(list.Min(p => p.X), list.Min(p => p.Y), list.Min(p => p.Z)),
                Max = new XYZ(list.Max(p => p.X), list.Max(p => p.Y), list.Max(p => p.Z)),
            };
        }
    }

    public class Outline
    {
        public Outline(XYZ minimumPoint, XYZ maximumPoint) { MinimumPoint = minimumPoint; MaximumPoint = maximumPoint; }

        public XYZ MinimumPoint { get; set; }
        public XYZ MaximumPoint { get; set; }

        internal bool Intersects(BoundingBoxXYZ box) =>
            box.Min.X <= MaximumPoint.X && box.Max.X >= MinimumPoint.X && box.Min.Y <= MaximumPoint.Y && box.Max.Y >= MinimumPoint.Y && box.Min.Z <= MaximumPoint.Z && box.Max.Z >= MinimumPoint.Z;

        internal bool Contains(BoundingBoxXYZ box) =>
            box.Min.X >= MinimumPoint.X && box.Max.X <= MaximumPoint.X && box.Min.Y >= MinimumPoint.Y && box.Max.Y <= MaximumPoint.Y && box.Min.Z >= MinimumPoint.Z && box.Max.Z <= MaximumPoint.Z;
    }
}
