/*
 * Contract for an item whose IOwner reference can be both read and replaced.
 */
using Markers;

namespace Containers
{
    public interface IOwned : IOwnedItem, BindingContext
    {
        IOwner Owner { get; set; }
	}
}
