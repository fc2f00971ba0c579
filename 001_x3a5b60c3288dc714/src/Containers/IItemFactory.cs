/*
 * Contract that builds items for an int id as one T, a flat or nested list, or a list of objects,
 * and tests whether one item, every item or every sequence is present for that id.
 */
using System.Collections.Generic;
using Markers;

namespace Containers
{
    public interface IItemFactory : BindingContext
    {
		T Make<T>(int id);

		List<T> MakeList<T>(int id);

		List<List<T>> MakeNestedList<T>(int id);

		List<object> MakeObjects(int id);

		bool Contains<T>(int id, T item);

		bool ContainsAll<T>(int id, IEnumerable<T> items);

		bool ContainsAllSequences<T>(int id, IEnumerable<IEnumerable<T>> sequences);
	}
}
