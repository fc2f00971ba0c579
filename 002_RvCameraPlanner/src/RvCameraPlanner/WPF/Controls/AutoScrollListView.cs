using System.Collections.Specialized;
using System.Windows.Controls;

namespace RvCameraPlanner.WPF.Controls
{
    /// <summary>
    /// A list that scrolls to an item as soon as it is added, so a new entry is in sight.
    /// </summary>
    public class AutoScrollListView : ListView
    {
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems?.Count > 0)
                ScrollIntoView(e.NewItems[e.NewItems.Count - 1]);
        }
    }
}
