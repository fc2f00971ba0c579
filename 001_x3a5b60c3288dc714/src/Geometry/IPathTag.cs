namespace Geometry
{
    /// <summary>
    /// Marks an object that can be tagged onto a path.
    /// </summary>
    public interface IPathTag
    {
    }
}
