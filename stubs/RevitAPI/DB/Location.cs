// Stand-in for Revit's Location, LocationPoint and LocationCurve: where an element stands.
namespace Autodesk.Revit.DB
{
    public abstract class Location
    {
    }

    public class LocationPoint : Location
    {
        public LocationPoint(XYZ point, double rotation = 0)
        {
            Point = point;
            Rotation = rotation;
        }

        public XYZ Point { get; set; }
        /// <summary>Radians about the Z axis, counterclockwise from the X axis.</summary>
        public double Rotation { get; set; }
    }

    public class LocationCurve : Location
    {
        public LocationCurve(Curve curve) { Curve = curve; }

        public Curve Curve { get; set; }
    }
}
