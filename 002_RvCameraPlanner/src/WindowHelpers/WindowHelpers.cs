using System.Windows;
using System.Windows.Media;
using App.TypeCallbacks;

namespace WindowHelpers
{
    public static class BrowserHelper
    {
        /// <summary>
        /// Opens the address in the system's browser.
        /// </summary>
        public static void OpenUrl(string url) => LinkOpener.Open(url);
    }

    public static class VisualTreeExtensions
    {
        /// <summary>
        /// The first element of type T below the parent, depth first; null when there is none.
        /// </summary>
        public static T FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                var found = child as T ?? FindVisualChild<T>(child);
                if (found != null) return found;
            }
            return null;
        }
    }
}
