using Geometry.Operations;

namespace Geometry
{
    /// <summary>
    /// A point. The plan works in X and Y; Z is kept so that points taken from a model keep their
    /// height. Two points are the same only by reference; compare positions with a tolerance.
    /// </summary>
    public class Point2D : Shape
    {
        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public static Point2D operator +(Point2D point, Vector vector) =>
            new Point2D { X = point.X + vector.X, Y = point.Y + vector.Y, Z = point.Z + vector.Z };

        public static Point2D operator -(Point2D point, Vector vector) => point + -vector;

        /// <summary>
        /// The vector from start to end.
        /// </summary>
        public static Vector operator -(Point2D end, Point2D start) =>
            new Vector { X = end.X - start.X, Y = end.Y - start.Y, Z = end.Z - start.Z };

        public double DistanceTo(Point2D other) => Converter.Distance(this, other);

        /// <summary>
        /// The position vector of the point, from the origin.
        /// </summary>
        public Vector GetVectorData() => new Vector { X = X, Y = Y, Z = Z };
    }
}
