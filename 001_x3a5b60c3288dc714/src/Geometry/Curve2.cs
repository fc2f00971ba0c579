namespace Geometry
{
    /// <summary>
    /// Base of every curve: lines, arcs and circles, polylines and paths made of other curves.
    /// </summary>
    public abstract class Curve2 : Shape
    {
        public abstract Point2D GetStartPoint();

        public abstract Point2D GetEndPoint();
    }
}
