using System.Collections.Generic;

namespace Geometry
{
    /// <summary>
    /// Base of the faces taken from a model.
    /// </summary>
    public abstract class FaceData : Shape
    {
    }

    /// <summary>
    /// A flat face: its outer boundary and the boundaries of its holes.
    /// </summary>
    public class PlanarFaceData : FaceData
    {
        public PlanarFaceData(Curve2 outerLoop, List<Curve2> innerLoops)
        {
            OuterLoop = outerLoop;
            InnerLoops = innerLoops ?? new List<Curve2>();
        }

        public Curve2 OuterLoop { get; }

        public List<Curve2> InnerLoops { get; }
    }
}
