// Stand-in for Revit's BuiltInCategory: the categories the add-ins name. A built-in category's id is its (negative) value.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        OST_AreaSchemeLines = -2000100,
        OST_Areas,
        OST_AreaTags,
        OST_CLines,
        OST_Constraints,
        OST_Grids,
        OST_IOSDetailGroups,
        OST_IOSModelGroups,
        OST_Levels,
        OST_Lines,
        OST_MEPSpaces,
        OST_MEPSpaceSeparationLines,
        OST_MEPSpaceTags,
        OST_RoomSeparationLines,
        OST_Rooms,
        OST_RoomTags,
        OST_RvtLinks,
        OST_SecurityDevices,
        OST_VolumeOfInterest,
        OST_Walls,
    }
}
