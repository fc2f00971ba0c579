namespace Geometry
{
    /// <summary>
    /// A straight segment from Start to End.
    /// </summary>
    public class LineSegment : Curve2
    {
        public Point2D Start { get; set; }

        public Point2D End { get; set; }

        /// <summary>
        /// True for a segment taken from a model line without ends.
        /// </summary>
        public bool IsUnbound { get; set; }

        public Point2D GetStart() => Start;

        public Point2D GetEnd() => End;

        public void SetStart(Point2D start) => Start = start;

        public void SetEnd(Point2D end) => End = end;

        public override Point2D GetStartPoint() => Start;

        public override Point2D GetEndPoint() => End;
    }
}
