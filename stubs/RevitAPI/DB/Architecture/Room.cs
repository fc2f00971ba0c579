// Stand-in for Revit's Architecture.Room, RoomTag and TopographySurface.
namespace Autodesk.Revit.DB.Architecture
{
    /// <summary>
    /// Unlike Revit's Room, this one adds no members, not even Area or Number.
    /// </summary>
    public class Room : SpatialElement
    {
    }

    public class RoomTag : SpatialElementTag
    {
        public LinkElementId TaggedRoomId { get; set; } = new LinkElementId(ElementId.InvalidElementId);
    }

    public class TopographySurface : Element
    {
        public ElementId MaterialId { get; set; } = ElementId.InvalidElementId;
    }
}
