using System.Collections.Generic;
using Data;
using Dimensions;
using Geometry;
using Geometry.Operations;

namespace Descriptions
{
    public static partial class DescriptionExtensions
    {
        /// <summary>
        /// Attaches data, when there is any, to every item and returns the same list.
        /// </summary>
        private static List<T> EnsureAttached<T>(List<T> items, object data)
        {
            if (data != null) items.ForEach(item => AttachedData.Attach(item, data));
            return items;
        }

        /// <summary>
        /// The vector from the section's start to its end, or with unit set, its direction.
        /// </summary>
        private static Vector SectionAxis(Section section, bool unit)
        {
            var axis = section.End.Position - section.Start.Position;
            return unit ? CurveOps.Normalize(axis) : axis;
        }

        /// <summary>
        /// Places a section's profile: profile X and Y go across the section at its start, profile
        /// Z along its axis.
        /// </summary>
        private static Matrix4 ProfilePlacement(Section section)
        {
            var z = SectionAxis(section, true);
            var frame = Converter.Frame(section.Start.Position, z);
            Vector x = frame.XAxis, y = frame.YAxis;
            var o = section.Start.Position;
            return new Matrix4 { Values = new[,] { { x.X, y.X, z.X, o.X }, { x.Y, y.Y, z.Y, o.Y }, { x.Z, y.Z, z.Z, o.Z }, { 0d, 0d, 0d, 1d } } };
        }

        private static bool IsMissing(object value, string name, string caller) => Measure.IsMissing(value, name, caller);

        /// <summary>
        /// The area the facet's outline encloses.
        /// </summary>
        private static double FacetSize(PathNode facet) => Converter.GetArea(CurveOps.Tessellate(new CompositePath { Segments = { facet.Segment } }, Tolerances.SmallTolerance, 100), Tolerances.SmallTolerance);

        /// <summary>
        /// Whether any of the measured values is other than zero.
        /// </summary>
        private static bool HasValues(BasicMeasurements m) => m.Value1 != 0d || m.Value2 != 0d || m.Value3 != 0d;

        private static bool HasValues(ExtendedMeasurements m) => m.Value1 != 0d || m.Value2 != 0d || m.Value3 != 0d || m.Value4 != 0d;

        private static bool HasValues(Measurements m) => m.Value1 != 0d || m.Value2 != 0d || m.Value3 != 0d || m.Value4 != 0d || m.Value5 != 0d || m.Value6 != 0d;
    }
}
