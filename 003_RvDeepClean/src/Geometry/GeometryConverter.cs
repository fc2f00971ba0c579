namespace GeometryTools
{
    using Geometry;

    public static class GeometryConverter
    {
        /// <summary>
        /// The point on the plan: its X and Y, at height 0.
        /// </summary>
        public static Point2D ToPoint(Point2D point) => new Point2D { X = point.X, Y = point.Y };
    }

    public static class BoundsExtensions
    {
        /// <summary>
        /// Whether the point lies in the box on the plan, its edges widened by the tolerance.
        /// </summary>
        public static bool IsInside(this Point2D point, BoundingBox box, double tolerance) =>
            point.X >= box.Min.X - tolerance && point.X <= box.Max.X + tolerance && point.Y >= box.Min.Y - tolerance && point.Y <= box.Max.Y + tolerance;
    }
}
