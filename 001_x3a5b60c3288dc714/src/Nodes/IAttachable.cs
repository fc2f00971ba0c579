using x54890d86a5d5e708;
using x6a2cd1f8a574f009;

namespace Nodes
{
    /// <summary>
    /// Payload has a setter, and its type does not exclude null.
    /// </summary>
    public interface IAttachable : Go, BindingContext
    {
        GP Payload { get; set; }
    }
}
