using System;
using Geometry.Operations;

namespace Geometry
{
    /// <summary>
    /// An arc of a circle centred on the origin of its frame (Context). Angles are measured in the
    /// frame from its X axis towards its Y axis. EndAngle may be less than StartAngle: the arc then
    /// runs the other way, and Sweep is negative.
    /// </summary>
    public class ArcData : Curve2
    {
        public virtual Context Context { get; set; } = new Context();

        public double Radius { get; set; }

        public double StartAngle { get; set; }

        public double EndAngle { get; set; }

        public double Sweep => EndAngle - StartAngle;

        /// <summary>
        /// The frame the angles are measured in; the same object as Context.
        /// </summary>
        public Context Plane => Context;

        /// <summary>
        /// The whole circle the arc lies on.
        /// </summary>
        public CircleData Circle => new CircleData { Center = Context.Origin, Normal = Context.ZAxis, Radius = Radius };

        public Point2D GetCentralPoint() => Context.Origin;

        public double GetRadius() => Radius;

        public double GetArcLength() => Math.Abs(Sweep) * Radius;

        public override Point2D GetStartPoint() => PointAt(StartAngle);

        public override Point2D GetEndPoint() => PointAt(EndAngle);

        internal Point2D PointAt(double angle) =>
            Context.Origin + Context.XAxis * (Radius * Math.Cos(angle)) + Context.YAxis * (Radius * Math.Sin(angle));
    }
}
