namespace Geometry
{
    /// <summary>
    /// Marks an item placed along a path.
    /// </summary>
    public interface IPathMarker
    {
    }
}
