namespace GeometryTypes
{
    using Geometry;

    /// <summary>
    /// A bounding box whose corners are read and set through methods.
    /// </summary>
    public class BoxOutline : BoundingBox
    {
        public Point2D GetMin() => Min;

        public Point2D GetMax() => Max;

        public void SetMin(Point2D min) => Min = min;

        public void SetMax(Point2D max) => Max = max;
    }
}
