namespace Geometry
{
    /// <summary>
    /// An axis-aligned box from its lowest corner Min to its highest corner Max.
    /// </summary>
    public class BoundingBox
    {
        public Point2D Min { get; set; }

        public Point2D Max { get; set; }
    }
}
