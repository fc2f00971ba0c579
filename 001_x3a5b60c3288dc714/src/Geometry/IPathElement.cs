namespace Geometry
{
    /// <summary>
    /// Marks an object that can be drawn as part of a path.
    /// </summary>
    public interface IPathElement
    {
    }
}
