namespace Markers
{
    /// <summary>
    /// Marks a source of items (a base of ITaggable and the source a service registry reads).
    /// </summary>
    public interface IItemSource
    {
    }
}
