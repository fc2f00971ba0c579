using System.Collections;
using System.Collections.Generic;

namespace FormControls
{
    /// <summary>
    /// An editor that lists several choices.
    /// </summary>
    public class MultiValueEditorTag : FieldTag
    {
        public IEnumerable Choices { get; set; }

        public string Text { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// A list of values, each shown in an editor that also takes the named fields.
    /// </summary>
    public class MultiValueTemplateTag : FieldTag
    {
        public string[] Fields { get; set; }

        public string Name { get; set; }

        public IEnumerable<object> List { get; set; }
    }

    /// <summary>
    /// An editor of a single value.
    /// </summary>
    public class SingleValueEditorTag : FieldTag
    {
        public string Text { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// A list of values, each shown in a single value editor.
    /// </summary>
    public class SingleValueTemplateTag : FieldTag
    {
        public string Name { get; set; }

        public IEnumerable<object> List { get; set; }
    }
}
