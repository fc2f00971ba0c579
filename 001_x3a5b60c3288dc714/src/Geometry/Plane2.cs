namespace Geometry
{
    /// <summary>
    /// An infinite plane through Cry with the normal CrZ.
    /// </summary>
    public class Plane2
    {
        public Point2D Cry { get; set; }

        public Angle CrZ { get; set; }

        public Angle Normal => CrZ;
    }
}
