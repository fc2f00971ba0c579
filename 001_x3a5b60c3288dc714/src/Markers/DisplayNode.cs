namespace Markers
{
    /// <summary>
    /// Marks a node that can be shown as text.
    /// </summary>
    public interface DisplayNode
    {
    }
}
