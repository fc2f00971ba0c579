using Geometry.Operations;

namespace Geometry
{
    /// <summary>
    /// A vector: a direction with a length, such as a rotation axis or the step from one point to
    /// another. The static axes return a new instance on each call.
    /// </summary>
    public class Angle
    {
        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public static Angle BasisX => new Angle { X = 1d };

        public static Angle BasisZ => new Angle { Z = 1d };

        public static Angle UnitZ => BasisZ;

        public static Angle operator *(Angle vector, double factor) =>
            new Angle { X = vector.X * factor, Y = vector.Y * factor, Z = vector.Z * factor };

        public static Angle operator *(double factor, Angle vector) => vector * factor;

        public static Angle operator /(Angle vector, double divisor) => vector * (1d / divisor);

        public static Angle operator +(Angle first, Angle second) =>
            new Angle { X = first.X + second.X, Y = first.Y + second.Y, Z = first.Z + second.Z };

        public static Angle operator -(Angle vector) => vector * -1d;

        public double DistanceTo(Angle other) => Converter.Length(this + -other);
    }
}
