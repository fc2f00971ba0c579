// Stand-in for Revit's ForgeTypeId, SpecTypeId, UnitTypeId, Units, FormatOptions, UnitUtils and LabelUtils. Internal units: feet and radians.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ForgeTypeId : IEquatable<ForgeTypeId>
    {
        public ForgeTypeId(string typeId) { TypeId = typeId; }

        public string TypeId { get; }

        public bool Equals(ForgeTypeId other) => other is not null && other.TypeId == TypeId;
        public override bool Equals(object obj) => Equals(obj as ForgeTypeId);
        public override int GetHashCode() => TypeId.GetHashCode();
        public override string ToString() => TypeId;

        public static bool operator ==(ForgeTypeId a, ForgeTypeId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ForgeTypeId a, ForgeTypeId b) => !(a == b);
    }

    public static class SpecTypeId
    {
        public static ForgeTypeId Length => new ForgeTypeId("spec:length");
        public static ForgeTypeId Angle => new ForgeTypeId("spec:angle");
    }

    public static class UnitTypeId
    {
        public static ForgeTypeId Feet => new ForgeTypeId("unit:feet");
        public static ForgeTypeId FeetFractionalInches => new ForgeTypeId("unit:feetFractionalInches");
        public static ForgeTypeId Meters => new ForgeTypeId("unit:meters");
        public static ForgeTypeId Radians => new ForgeTypeId("unit:radians");

        /// <summary>Display units per internal unit, and the unit's label.</summary>
        internal static readonly Dictionary<string, (double PerInternal, string Label)> Table = new Dictionary<string, (double, string)>
        {
            [Feet.TypeId] = (1, "Feet"),
            [FeetFractionalInches.TypeId] = (1, "Feet and fractional inches"),
            [Meters.TypeId] = (0.3048, "Meters"),
            [Radians.TypeId] = (1, "Radians"),
        };

        internal static (double PerInternal, string Label) Lookup(ForgeTypeId unitTypeId) =>
            Table.TryGetValue(unitTypeId.TypeId, out var entry) ? entry : throw new ArgumentException("The id does not name a unit.");
    }

    public static class UnitUtils
    {
        public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId) => value * UnitTypeId.Lookup(unitTypeId).PerInternal;
        public static double ConvertToInternalUnits(double value, ForgeTypeId unitTypeId) => value / UnitTypeId.Lookup(unitTypeId).PerInternal;
    }

    public static class LabelUtils
    {
        public static string GetLabelForUnit(ForgeTypeId unitTypeId) => UnitTypeId.Lookup(unitTypeId).Label;
    }

    public class FormatOptions
    {
        private readonly ForgeTypeId unitTypeId;

        public FormatOptions(ForgeTypeId unitTypeId) { this.unitTypeId = unitTypeId; }

        public ForgeTypeId GetUnitTypeId() => unitTypeId;
    }

    /// <summary>The display unit per spec; a spec not set shows in feet.</summary>
    public class Units
    {
        private readonly Dictionary<string, FormatOptions> options = new Dictionary<string, FormatOptions>();

        /// <summary>
        /// A spec never set gives feet here, even for angle; Revit gives stored format options for
        /// every spec.
        /// </summary>
        public FormatOptions GetFormatOptions(ForgeTypeId specTypeId) => options.TryGetValue(specTypeId.TypeId, out var o) ? o : new FormatOptions(UnitTypeId.Feet);
        public void SetFormatOptions(ForgeTypeId specTypeId, FormatOptions formatOptions) => options[specTypeId.TypeId] = formatOptions;

        internal Units Copy()
        {
            var copy = new Units();
            foreach (var pair in options) copy.options[pair.Key] = pair.Value;
            return copy;
        }
    }
}
