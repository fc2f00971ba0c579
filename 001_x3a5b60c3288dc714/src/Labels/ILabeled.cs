using System.Collections.Generic;
using x54890d86a5d5e708;
using x6a2cd1f8a574f009;

namespace Labels
{
    /// <summary>
    /// Labels is a HashSet, so adding an existing string has no effect and its order is not kept.
    /// </summary>
    public interface ILabeled : IValueSet, BindingContext
    {
		string Label { get; set; }

		HashSet<string> Labels { get; set; }
    }
}
