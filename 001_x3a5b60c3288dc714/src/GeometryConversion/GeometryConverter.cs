using Autodesk.Revit.DB;
using Geometry;

namespace GeometryConversion;

/// <summary>
/// Points and lengths between Revit's internal units (feet) and the geometry library's (metres).
/// Vectors are directions and keep their components; angles are radians on both sides.
/// </summary>
public static class GeometryConverter
{
    private static ForgeTypeId LibraryUnit(ForgeTypeId spec) => spec == SpecTypeId.Length ? UnitTypeId.Meters : UnitTypeId.Radians;

    public static double FromInternalUnits(double value, ForgeTypeId spec) => UnitUtils.ConvertFromInternalUnits(value, LibraryUnit(spec));

    public static double ToInternalUnits(double value, ForgeTypeId spec) => UnitUtils.ConvertToInternalUnits(value, LibraryUnit(spec));

    public static Point2D ToPointData(XYZ p) => new()
    { X = FromInternalUnits(p.X, SpecTypeId.Length), Y = FromInternalUnits(p.Y, SpecTypeId.Length), Z = FromInternalUnits(p.Z, SpecTypeId.Length) };

    public static XYZ ToXyz(Point2D p) =>
        new(ToInternalUnits(p.X, SpecTypeId.Length), ToInternalUnits(p.Y, SpecTypeId.Length), ToInternalUnits(p.Z, SpecTypeId.Length));

    public static Vector ToVectorData(XYZ v) => new() { X = v.X, Y = v.Y, Z = v.Z };

    public static XYZ ToXyz(Vector v) => new(v.X, v.Y, v.Z);

    /// <summary>
    /// The point on the plan: its X and Y, at height 0.
    /// </summary>
    public static Point2D ToPoint(Point2D p) => new() { X = p.X, Y = p.Y };
}
