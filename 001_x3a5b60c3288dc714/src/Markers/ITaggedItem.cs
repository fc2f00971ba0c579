namespace Markers
{
    /// <summary>
    /// Marks an item that carries tags (a base of ITaggable).
    /// </summary>
    public interface ITaggedItem
    {
    }
}
