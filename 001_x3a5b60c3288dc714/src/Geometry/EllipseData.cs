using System;

namespace Geometry
{
    /// <summary>
    /// A full ellipse about Center, with its two semi-axes along XDirection and YDirection. It
    /// starts and ends at the end of its X semi-axis.
    /// </summary>
    public class EllipseData : Curve2
    {
        public Point2D Center { get; set; }

        public Vector XDirection { get; set; }

        public double RadiusX { get; set; }

        public Vector YDirection { get; set; }

        public double RadiusY { get; set; }

        public override Point2D GetStartPoint() => Center + XDirection * RadiusX;

        public override Point2D GetEndPoint() => GetStartPoint();
    }
}
