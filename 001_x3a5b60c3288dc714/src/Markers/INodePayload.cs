namespace Markers
{
    /// <summary>
    /// Marks a payload attached to a node, the type of IAttachable.Payload.
    /// </summary>
    public interface INodePayload
    {
    }
}
