// Stand-in for Revit's Line: a straight curve between two points.
using System;

namespace Autodesk.Revit.DB
{
    public class Line : Curve
    {
        private Line(XYZ origin, XYZ direction, double start, double end, bool isBound) : base(start, end, isBound)
        {
            Origin = origin;
            Direction = direction;
        }

        public XYZ Origin { get; }
        /// <summary>A unit vector; the raw parameter is the distance from Origin.</summary>
        public XYZ Direction { get; }

        internal override XYZ PointAt(double parameter) => Origin + Direction * parameter;
        internal override int Pieces => 1;

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            // Revit also refuses lines shorter than its short curve tolerance; this stub refuses
            // only nearly equal end points.
            if (endpoint1.IsAlmostEqualTo(endpoint2)) throw new ArgumentException("The end points coincide, so the line would have no length.");
            return new Line(endpoint1, (endpoint2 - endpoint1).Normalize(), 0, endpoint1.DistanceTo(endpoint2), true);
        }

        public override Curve CreateTransformed(Transform transform) => CreateBound(transform.OfPoint(GetEndPoint(0)), transform.OfPoint(GetEndPoint(1)));
    }
}
