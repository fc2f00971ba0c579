using System.Collections.Generic;

namespace FormControls
{
    /// <summary>
    /// A drop-down of options; SelectedItem is an option or the key of one.
    /// </summary>
    public class ChoiceFieldTag : FieldTag
    {
        public string Name { get; set; }

        public List<ChoiceItem> Options { get; set; }

        public object SelectedItem { get; set; }
    }

    /// <summary>
    /// A tree of columns whose items can be checked; Datas holds the items checked at the start.
    /// </summary>
    public class CollectionFieldTag<A> : FieldTag
    {
        public string Title { get; set; }

        public Dictionary<string, ColumnNode<A>> Column { get; set; }

        public List<A> Datas { get; set; }
    }

    /// <summary>
    /// One column of a collection field: its title, the item it stands for, and its child columns.
    /// </summary>
    public class ColumnNode<A>
    {
        public string Title { get; set; }

        public A Item { get; set; }

        public Dictionary<string, ColumnNode<A>> Column { get; set; } = new Dictionary<string, ColumnNode<A>>();
    }
}
