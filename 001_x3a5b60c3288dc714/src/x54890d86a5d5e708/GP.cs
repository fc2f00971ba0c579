namespace x54890d86a5d5e708
{
    /// <summary>
    /// Marks a payload attached to a node, the type of IAttachable.Payload.
    /// </summary>
    public interface GP
    {
    }
}
