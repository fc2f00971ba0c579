using Descriptions;
using Geometry;
using Assemblies;

namespace Assemblies
{
    /// <summary>
    /// Shapes of specified parts.
    /// </summary>
    public static class SpecShapes
    {
        /// <summary>
        /// The spec's profile curves as one group.
        /// </summary>
        public static Shape ProfileShape(Spec spec) => spec.WrapperShape();
    }
}
