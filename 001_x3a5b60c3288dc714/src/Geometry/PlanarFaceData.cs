using System.Collections.Generic;

namespace Geometry
{
    /// <summary>
    /// Base of the faces of a solid.
    /// </summary>
    public abstract class FaceData : Shape
    {
    }

    /// <summary>
    /// A flat face bounded by the closed curve Outer, with the holes Inner.
    /// </summary>
    public class PlanarFaceData : FaceData
    {
        public PlanarFaceData(Curve2 outer, List<Curve2> inner)
        {
            Outer = outer;
            Inner = inner;
        }

        public Curve2 Outer { get; }

        public List<Curve2> Inner { get; }
    }
}
