using System;
using Geometry.Operations;

namespace Geometry
{
    /// <summary>
    /// A full circle: an arc from 0 to 2π whose frame is set from Center and Normal. Setting either
    /// rebuilds the frame, with its X axis taken square to the normal.
    /// </summary>
    public class CircleData : ArcData
    {
        public CircleData()
        {
            EndAngle = 2d * Math.PI;
        }

        public Point2D Center
        {
            get => Context.Origin;
            set => Context = Converter.Frame(value, Context.ZAxis);
        }

        public Vector Normal
        {
            get => Context.ZAxis;
            set => Context = Converter.Frame(Context.Origin, value);
        }
    }
}
