// Stand-in for Revit's Arc and Ellipse: conic curves over an angle range; a full turn makes a closed, unbound curve.
using System;

namespace Autodesk.Revit.DB
{
    public class Arc : Curve
    {
        private Arc(XYZ center, double radius, XYZ xDirection, XYZ yDirection, double startAngle, double endAngle)
            : base(startAngle, endAngle, endAngle - startAngle < 2 * Math.PI - 1e-9)
        {
            if (radius <= 0 || endAngle <= startAngle) throw new ArgumentException("An arc needs a positive radius and an end angle above its start angle.");
            Center = center;
            Radius = radius;
            XDirection = xDirection.Normalize();
            YDirection = yDirection.Normalize();
        }

        public XYZ Center { get; }
        public double Radius { get; }
        public XYZ XDirection { get; }
        public XYZ YDirection { get; }
        public XYZ Normal => XDirection.CrossProduct(YDirection).Normalize();

        internal override XYZ PointAt(double angle) => Center + (XDirection * Math.Cos(angle) + YDirection * Math.Sin(angle)) * Radius;
        /// <summary>One piece per 5 degrees of sweep.</summary>
        internal override int Pieces => Math.Max(2, (int)Math.Ceiling((GetEndParameter(1) - GetEndParameter(0)) / (Math.PI / 36)));

        public static Arc Create(Plane plane, double radius, double startAngle, double endAngle) =>
            new Arc(plane.Origin, radius, plane.XVec, plane.YVec, startAngle, endAngle);

        /// <summary>The arc from end0 to end1 that passes through pointOnArc.</summary>
        public static Arc Create(XYZ end0, XYZ end1, XYZ pointOnArc)
        {
            XYZ u = pointOnArc - end0, v = end1 - end0, w = u.CrossProduct(v);
            if (w.GetLength() <= 1e-9) throw new ArgumentException("The three points lie on one line.");
            // Circumcentre of the triangle end0, pointOnArc, end1.
            XYZ center = end0 + (v.CrossProduct(w) * u.DotProduct(u) + w.CrossProduct(u) * v.DotProduct(v)) / (2 * w.DotProduct(w));
            XYZ normal = w.Normalize();
            XYZ x = (end0 - center).Normalize();
            return new Arc(center, end0.DistanceTo(center), x, normal.CrossProduct(x), 0, x.AngleOnPlaneTo(end1 - center, normal));
        }

        /// <summary>
        /// The radius is kept, so a scaling transform leaves the size unchanged here, unlike Revit,
        /// which scales the curve with the transform.
        /// </summary>
        public override Curve CreateTransformed(Transform transform) =>
            new Arc(transform.OfPoint(Center), Radius, transform.OfVector(XDirection), transform.OfVector(YDirection), GetEndParameter(0), GetEndParameter(1));
    }

    public class Ellipse : Curve
    {
        private Ellipse(XYZ center, double radiusX, double radiusY, XYZ xDirection, XYZ yDirection, double start, double end)
            : base(start, end, end - start < 2 * Math.PI - 1e-9)
        {
            // Axes that are not at right angles are not refused, unlike Revit, which throws.
            if (radiusX <= 0 || radiusY <= 0 || end <= start) throw new ArgumentException("An ellipse needs positive radii and an end parameter above its start.");
            Center = center;
            RadiusX = radiusX;
            RadiusY = radiusY;
            XDirection = xDirection.Normalize();
            YDirection = yDirection.Normalize();
        }

        public XYZ Center { get; }
        public double RadiusX { get; }
        public double RadiusY { get; }
        public XYZ XDirection { get; }
        public XYZ YDirection { get; }

        internal override XYZ PointAt(double angle) => Center + XDirection * (RadiusX * Math.Cos(angle)) + YDirection * (RadiusY * Math.Sin(angle));
        internal override int Pieces => Math.Max(2, (int)Math.Ceiling((GetEndParameter(1) - GetEndParameter(0)) / (Math.PI / 36)));

        public static Curve CreateCurve(XYZ center, double xRadius, double yRadius, XYZ xAxis, XYZ yAxis, double startParameter, double endParameter) =>
            new Ellipse(center, xRadius, yRadius, xAxis, yAxis, startParameter, endParameter);

        public override Curve CreateTransformed(Transform transform) =>
            new Ellipse(transform.OfPoint(Center), RadiusX, RadiusY, transform.OfVector(XDirection), transform.OfVector(YDirection), GetEndParameter(0), GetEndParameter(1));
    }
}
