using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Geometry;
using GeometryConversion;
using Geometry.Operations;
using Line = Autodesk.Revit.DB.Line;
using LineSegment = Geometry.LineSegment;

namespace CameraFieldOfView
{
    /// <summary>
    /// Carries points, boxes and curves between the model (feet) and the geometry library
    /// (metres), where coverage outlines are worked out.
    /// </summary>
    public static class VectorConverter
    {
        public static Point2D ToPoint(XYZ point) => GeometryConverter.ToPointData(point);

        public static Vector ToFrameVector(XYZ vector) => GeometryConverter.ToVectorData(vector);

        public static XYZ ToRevit(Point2D point) => GeometryConverter.ToXyz(point);

        public static Line ToRevit(LineSegment line) => line.ToLine();

        /// <summary>
        /// One model curve for a line or an arc; one per part for a polyline or a path.
        /// </summary>
        public static IEnumerable<Curve> ToRevitCurves(Curve2 curve) => curve switch
        {
            Polyline polyline => Converter.SubParts(polyline).Select(GeometryExtensions.ToLine),
            CompositePath path => Converter.SubParts(path).Select(GeometryExtensions.ToRevitCurve),
            _ => new[] { curve.ToRevitCurve() }
        };

        /// <summary>
        /// The box in the library's units; null for no box.
        /// </summary>
        public static BoundingBox ToMetadata(BoundingBoxXYZ boundingBox) =>
            boundingBox == null ? null : new BoundingBox { Min = ToPoint(boundingBox.Min), Max = ToPoint(boundingBox.Max) };
    }

    public static class BoundsConverter
    {
        /// <summary>
        /// The box seen in plan: its X and Y extent, at height 0.
        /// </summary>
        public static BoundingBox ToBounds2D(BoundingBox metadata) => new BoundingBox
        {
            Min = Builder.CreatePoint(metadata.Min.X, metadata.Min.Y, 0d),
            Max = Builder.CreatePoint(metadata.Max.X, metadata.Max.Y, 0d)
        };
    }
}
