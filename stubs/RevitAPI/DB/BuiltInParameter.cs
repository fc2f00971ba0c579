// Stand-in for Revit's BuiltInParameter: the built-in parameters the add-ins name. A built-in parameter's id is its (negative) value.
namespace Autodesk.Revit.DB
{
    public enum BuiltInParameter
    {
        INVALID = -1,
        DATUM_VOLUME_OF_INTEREST = -1000100,
        ELEM_CATEGORY_PARAM_MT,
        ELEM_PARTITION_PARAM,
        ELEM_TYPE_PARAM,
        FAMILY_BASE_LEVEL_OFFSET_PARAM,
        FAMILY_BASE_LEVEL_PARAM,
        FAMILY_LEVEL_PARAM,
        FLOOR_LEVEL_PARAM,
        HOST_LEVEL_PARAM,
        INSTANCE_REFERENCE_LEVEL_PARAM,
        LEVEL_CEILING_T_LINKED_PARAM,
        RBS_CURVE_LEVEL_PARAM,
        RBS_FAMILY_HEIGHT_PARAM,
        RBS_START_LEVEL_PARAM,
        RBS_START_OFFSET_PARAM,
        ROOF_LEVEL_PARAM,
        ROOM_AREA,
        SCHEDULE_BASE_LEVEL_PARAM,
        VIEW_PHASE,
        VIEWER_BOUND_OFFSET_FAR,
        VIEWER_VOLUME_OF_INTEREST_CROP,
        VIEWPORT_SHEET_NAME,
        VIEWPORT_SHEET_NUMBER,
        WALL_BASE_CONSTRAINT,
    }
}
