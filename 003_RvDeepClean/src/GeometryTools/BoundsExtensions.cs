namespace GeometryTools
{
    using Geometry;

    public static class BoundsExtensions
    {
        /// <summary>
        /// Whether the point lies in the box on the plan, its edges widened by the tolerance.
        /// </summary>
        public static bool IsInside(this Point2D point, BoundingBox box, double tolerance) =>
            point.X >= box.Min.X - tolerance && point.X <= box.Max.X + tolerance && point.Y >= box.Min.Y - tolerance && point.Y <= box.Max.Y + tolerance;
    }
}
