namespace xe9e04afb422dbde7
{
    /// <summary>
    /// Marks a node that can be shown as text.
    /// </summary>
    public interface DisplayNode
    {
    }
}
