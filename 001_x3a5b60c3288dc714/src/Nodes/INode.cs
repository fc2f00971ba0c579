using x54890d86a5d5e708;
using x6a2cd1f8a574f009;

namespace Nodes
{
    /// <summary>
    /// The node holds a single Child. INodeContainer is the type that holds many.
    /// </summary>
    public interface INode : jb, Go, BindingContext
    {
        Go Child { get; set; }
    }
}
