/*
 * Tree node contract that is also a parent and holds a single settable Child.
 */
using Markers;

namespace Nodes
{
    public interface INode : IParentNode, ITreeNode, BindingContext
    {
        ITreeNode Child { get; set; }
    }
}
