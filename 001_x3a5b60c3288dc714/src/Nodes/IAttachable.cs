/*
 * Tree node contract that carries one INodePayload, readable and replaceable through its setter.
 */
using Markers;

namespace Nodes
{
    public interface IAttachable : ITreeNode, BindingContext
    {
        INodePayload Payload { get; set; }
    }
}
