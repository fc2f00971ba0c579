/*
 * Layout helpers for form controls and checkable lists. They give controls a default height and
 * move or remove all checked items in an ObservableCollection in one pass. They also minimize or
 * restore every loaded window of a WindowStack.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CheckBox = System.Windows.Controls.CheckBox;
using TextBox = System.Windows.Controls.TextBox;
namespace FormControls;

public static class LayoutExtensions
{
    public static void SetDefaultHeight(this Control control, LayoutOptions options) => control.Height = double.IsNaN( control.Height ) ? options.DefaultHeight : control.Height;

    public static void MoveDownChecked<A>(this ObservableCollection<A> items) where A : CheckableItem
    {
        // Scans from the end so a moved item lands behind the index already visited. If the last
        // item is checked, nothing moves, so a checked block at the bottom is not broken up. For
        // example, [a, B*, C*, d] becomes [a, d, B*, C*].
        for (int i = items.Count - 1; i >= 0; i--)
        {
            if (items[i].IsChecked)
            {
                if (i == items.Count - 1) return;
                items.Move( i, i + 1 );
            }
        }
    }

    public static void MoveUpChecked<A>(this ObservableCollection<A> items) where A : CheckableItem
    {
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].IsChecked)
            {
                // Mirrors MoveDownChecked: if the first item is checked, the method stops before
                // moving anything.
                if (i == 0) return;
                items.Move( i, i - 1 );
            }
        }
    }

    public static void RemoveChecked<A>(this ObservableCollection<A> items) where A : CheckableItem
    {
        // Removes from the back so the indexes still to be visited stay valid.
        for (int i = items.Count - 1; i >= 0; i--)
        {
            if (items[i].IsChecked) items.RemoveAt( i );
        }
    }
    
    public static void SetWindowsMinimized(this WindowStack stack, bool minimized)
    {
        // Windows that are not loaded are skipped.
        var loaded = stack.Windows.Where(e=>e.IsLoaded).ToList();
        if (minimized) loaded.ForEach(e=>e.WindowState = WindowState.Minimized);
        else loaded.ForEach(e => e.WindowState = WindowState.Normal);
    }
}
