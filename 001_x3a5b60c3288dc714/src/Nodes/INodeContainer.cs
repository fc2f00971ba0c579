using System.Collections.Generic;
using x54890d86a5d5e708;
using x6a2cd1f8a574f009;

namespace Nodes
{
    /// <summary>
    /// The setter replaces the whole list, so references to the old list no longer track this
    /// container.
    /// </summary>
    public interface INodeContainer : jb, Go, BindingContext
    {
        List<Go> Children { get; set; }
    }
}
