using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CheckBox = System.Windows.Controls.CheckBox;
using TextBox = System.Windows.Controls.TextBox;
namespace FormControls;

public static class LayoutExtensions
{
    /// <summary>
    /// Only fills in a height that was never set (NaN), so an explicit height is kept.
    /// </summary>
    public static void SetDefaultHeight(this Control a, LayoutOptions b) => a.Height = double.IsNaN( a.Height ) ? b.DefaultHeight : a.Height;

    public static void MoveDownChecked<A>(this ObservableCollection<A> a) where A : CheckableItem
    {
        // Walking from the end stops a moved item from being seen again; once a checked item is
        // already last, nothing more is moved.
        for (int i = a.Count - 1; i >= 0; i--)
        {
            if (a[i].IsChecked)
            {
                if (i == a.Count - 1) return;
                a.Move( i, i + 1 );
            }
        }
    }

    public static void MoveUpChecked<A>(this ObservableCollection<A> a) where A : CheckableItem
    {
        // Walking from the start keeps the checked items in order; once a checked item is already
        // first, nothing more is moved.
        for (int i = 0; i < a.Count; i++)
        {
            if (a[i].IsChecked)
            {
                if (i == 0) return;
                a.Move( i, i - 1 );
            }
        }
    }

    public static void RemoveChecked<A>(this ObservableCollection<A> a) where A : CheckableItem
    {
        // Removing from the end keeps the indexes of the items still to be checked valid.
        for (int i = a.Count - 1; i >= 0; i--)
        {
            if (a[i].IsChecked) a.RemoveAt( i );
        }
    }
    
    public static void SetWindowsMinimized(this WindowStack a, bool z)
    {
        // Windows that are not loaded are left out and keep their state.
        var q = a.Windows.Where(e=>e.IsLoaded).ToList();
        if (z) q.ForEach(e=>e.WindowState = WindowState.Minimized);
        else q.ForEach(e => e.WindowState = WindowState.Normal);
    }
}
