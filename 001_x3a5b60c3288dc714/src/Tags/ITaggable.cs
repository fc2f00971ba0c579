using System.Collections.Generic;
using x54890d86a5d5e708;
using x6a2cd1f8a574f009;

namespace Tags
{
    /// <summary>
    /// Tags is a List, so duplicates and order are kept, unlike the HashSet in ILabeled.
    /// </summary>
    public interface ITaggable : gw, fB, BindingContext
    {
        List<string> Tags { get; set; }
    }
}
