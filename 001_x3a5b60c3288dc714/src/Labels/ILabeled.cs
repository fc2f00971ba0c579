/*
 * Contract pairing one Label string with a HashSet of labels, where duplicate entries collapse.
 */
using System.Collections.Generic;
using Markers;

namespace Labels
{
    public interface ILabeled : IValueSet, BindingContext
    {
		string Label { get; set; }

		HashSet<string> Labels { get; set; }
    }
}
