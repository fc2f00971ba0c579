using System.Collections.Generic;
using System.Linq;
using Geometry;
using Logging;
using Geometry.Operations;
using Solids;

namespace Descriptions
{
    /// <summary>
    /// Checks and measures for the described objects.
    /// </summary>
    public static class Measure
    {
        /// <summary>
        /// True, after logging the two texts, when the value is null.
        /// </summary>
        public static bool IsMissing(object value, string name, string caller)
        {
            if (value != null) return false;
            Logger.Fail(name + caller);
            return true;
        }

        /// <summary>
        /// The length of the section, from its start to its end.
        /// </summary>
        public static double SectionLength(Section section) => Converter.Distance(section.Start.Position, section.End.Position);

        /// <summary>
        /// The edges of the solid's outline in order; closed adds the edge from the last point back
        /// to the first.
        /// </summary>
        public static IEnumerable<Curve2> OutlineEdges(Solid solid, bool closed)
        {
            var points = closed && solid.Points.Count > 0 ? solid.Points.Append(solid.Points[0]).ToList() : solid.Points;
            return Converter.GetSegments(new Polyline { Points = points });
        }
    }
}
