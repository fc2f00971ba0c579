/*
 * Holds a two-point arc: start and end points, a sweep angle and pen settings (colour, line style,
 * width), each kept in a plain backing field behind a virtual property. Start and End begin as
 * newly created points, and the other fields keep their defaults until they are set.
 */
using Geometry;

namespace Geometry.Arcs
{
    public class Arc2 : IIdentified, Body, IPathTag, BindingContext, IPathElement
    {
        private Point2D start = new Point2D();
        private Point2D end = new Point2D();
        private double sweep;
        private Colour penColour;
        private LineStyle style;
        private double width;

        public virtual Point2D Start
        {
            get => start;
            set => start = value;
        }

        public virtual Point2D End
        {
            get => end;
            set => end = value;
        }

        [AngleProperty]
        public virtual double Sweep
        {
            get => sweep;
            set => sweep = value;
        }

        public virtual Colour PenColour
        {
            get => penColour;
            set => penColour = value;
        }

        public virtual LineStyle Style
        {
            get => style;
            set => style = value;
        }

        public virtual double Width
        {
            get => width;
            set => width = value;
        }

        public Arc2()
        {
        }

        /// <summary>
        /// These setter methods write through the virtual properties rather than the fields, so a
        /// subclass that overrides Start, End or Sweep also sees these calls.
        /// </summary>
        public void SetOrigin(Point2D origin) => Start = origin;

        public void SetTarget(Point2D target) => End = target;

        public void SetViewAngle(double angle) => Sweep = angle;
    }
}
