/*
 * Parent tree node contract that keeps its children in one settable, ordered List.
 */
using System.Collections.Generic;
using Markers;

namespace Nodes
{
    public interface INodeContainer : IParentNode, ITreeNode, BindingContext
    {
        List<ITreeNode> Children { get; set; }
    }
}
