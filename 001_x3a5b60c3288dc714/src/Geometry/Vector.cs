using Geometry.Operations;

namespace Geometry
{
    /// <summary>
    /// A vector: a direction with a length, such as a rotation axis or the step from one point to
    /// another. The static axes return a new instance on each call.
    /// </summary>
    public class Vector
    {
        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public static Vector BasisX => new Vector { X = 1d };

        public static Vector BasisZ => new Vector { Z = 1d };

        public static Vector UnitZ => BasisZ;

        public static Vector operator *(Vector vector, double factor) =>
            new Vector { X = vector.X * factor, Y = vector.Y * factor, Z = vector.Z * factor };

        public static Vector operator *(double factor, Vector vector) => vector * factor;

        public static Vector operator /(Vector vector, double divisor) => vector * (1d / divisor);

        public static Vector operator +(Vector first, Vector second) =>
            new Vector { X = first.X + second.X, Y = first.Y + second.Y, Z = first.Z + second.Z };

        public static Vector operator -(Vector vector) => vector * -1d;

        public double DistanceTo(Vector other) => Converter.Length(this + -other);
    }
}
