namespace xf21e3c166a23d2d0
{
    /// <summary>
    /// Marks an item placed along a path.
    /// </summary>
    public interface IPathMarker
    {
    }
}
