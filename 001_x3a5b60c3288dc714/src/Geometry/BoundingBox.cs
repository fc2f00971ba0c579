using System;

namespace Geometry
{
    /// <summary>
    /// An axis-aligned box from its lowest corner Min to its highest corner Max.
    /// </summary>
    public class BoundingBox
    {
        public Point2D Min { get; set; }

        public Point2D Max { get; set; }

        /// <summary>
        /// The smallest box holding both boxes.
        /// </summary>
        public static BoundingBox operator +(BoundingBox first, BoundingBox second) => new BoundingBox
        {
            Min = new Point2D { X = Math.Min(first.Min.X, second.Min.X), Y = Math.Min(first.Min.Y, second.Min.Y), Z = Math.Min(first.Min.Z, second.Min.Z) },
            Max = new Point2D { X = Math.Max(first.Max.X, second.Max.X), Y = Math.Max(first.Max.Y, second.Max.Y), Z = Math.Max(first.Max.Z, second.Max.Z) }
        };
    }
}
