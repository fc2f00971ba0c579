namespace x54890d86a5d5e708
{
    /// <summary>
    /// Marks a source of items (a base of ITaggable and the source a service registry reads).
    /// </summary>
    public interface fB
    {
    }
}
