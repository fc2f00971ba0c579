namespace x54890d86a5d5e708
{
    /// <summary>
    /// Marks an item that carries tags (a base of ITaggable).
    /// </summary>
    public interface gw
    {
    }
}
