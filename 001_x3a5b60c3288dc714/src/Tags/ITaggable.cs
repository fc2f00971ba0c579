/*
 * Taggable item contract exposing a settable, ordered List of tag strings that allows duplicates.
 */
using System.Collections.Generic;
using Markers;

namespace Tags
{
    public interface ITaggable : ITaggedItem, IItemSource, BindingContext
    {
        List<string> Tags { get; set; }
    }
}
