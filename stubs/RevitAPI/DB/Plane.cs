// Stand-in for Revit's Plane: an origin with an orthonormal basis and its normal.
namespace Autodesk.Revit.DB
{
    public class Plane : GeometryObject
    {
        private Plane(XYZ origin, XYZ xVec, XYZ yVec) { Origin = origin; XVec = xVec; YVec = yVec; Normal = xVec.CrossProduct(yVec).Normalize(); }

        public XYZ Origin { get; }
        public XYZ XVec { get; }
        public XYZ YVec { get; }
        public XYZ Normal { get; }

        public static Plane CreateByOriginAndBasis(XYZ origin, XYZ basisX, XYZ basisY) => new Plane(origin, basisX.Normalize(), basisY.Normalize());

        /// <summary>The X direction is any unit vector square to the normal; Y completes a right-handed frame.</summary>
        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin)
        {
            XYZ n = normal.Normalize();
            XYZ x = (System.Math.Abs(n.Z) < 0.9 ? XYZ.BasisZ : XYZ.BasisX).CrossProduct(n).Normalize();
            return new Plane(origin, x, n.CrossProduct(x));
        }

        internal double SignedDistanceTo(XYZ point) => (point - Origin).DotProduct(Normal);
    }
}
