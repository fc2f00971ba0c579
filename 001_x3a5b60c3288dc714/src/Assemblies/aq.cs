using Descriptions;
using Geometry;
using Assemblies;

namespace Assemblies
{
    /// <summary>
    /// Shapes of specified parts.
    /// </summary>
    public static class aq
    {
        /// <summary>
        /// The spec's profile curves as one group.
        /// </summary>
        public static Shape xfa9da5754ccfd409(Spec spec) => spec.WrapperShape();
    }
}
