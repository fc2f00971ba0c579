using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Geometry;
using x1c1a378ce70ceca7;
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
        public static Point2D ToPoint(XYZ point) => Builder.CreatePoint(Metres(point.X), Metres(point.Y), Metres(point.Z));

        public static Point2D ToFramePoint(XYZ point) => ToPoint(point);

        /// <summary>
        /// Directions keep their components; only positions change unit.
        /// </summary>
        public static Angle ToFrameVector(XYZ vector) => new Angle { X = vector.X, Y = vector.Y, Z = vector.Z };

        public static XYZ ToRevit(Point2D point) => new XYZ(Feet(point.X), Feet(point.Y), Feet(point.Z));

        public static Line ToRevit(LineSegment line) => Line.CreateBound(ToRevit(line.Start), ToRevit(line.End));

        /// <summary>
        /// Lines and arcs become one model curve each; polylines and paths one per part.
        /// </summary>
        public static IEnumerable<Curve> ToRevitCurves(Curve2 curve) => curve switch
        {
            LineSegment line => new Curve[] { ToRevit(line) },
            ArcData arc => new Curve[] { Arc.Create(ToRevit(arc.GetStartPoint()), ToRevit(arc.GetEndPoint()), ToRevit(arc.PointAt(arc.StartAngle + arc.Sweep / 2d))) },
            Polyline polyline => Converter.SubParts(polyline).SelectMany(ToRevitCurves),
            CompositePath path => Converter.SubParts(path).SelectMany(ToRevitCurves),
            _ => Enumerable.Empty<Curve>()
        };

        /// <summary>
        /// The box in the library's units; null for no box.
        /// </summary>
        public static BoundingBox ToMetadata(BoundingBoxXYZ boundingBox) =>
            boundingBox == null ? null : new BoundingBox { Min = ToPoint(boundingBox.Min), Max = ToPoint(boundingBox.Max) };

        private static double Metres(double feet) => UnitUtils.ConvertFromInternalUnits(feet, UnitTypeId.Meters);

        private static double Feet(double metres) => UnitUtils.ConvertToInternalUnits(metres, UnitTypeId.Meters);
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
