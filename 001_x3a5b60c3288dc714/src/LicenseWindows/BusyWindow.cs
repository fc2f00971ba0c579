using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace LicenseWindows
{
    /// <summary>
    /// A small modeless window with a message and a busy bar, shown while a check runs. The
    /// window is held rather than derived from, so the classes that keep a BusyWindow field
    /// load without the window types.
    /// </summary>
    public class BusyWindow
    {
        private Window window;

        public static BusyWindow Create(string message, nint owner)
        {
            StackPanel panel = new StackPanel { Margin = new Thickness(10) };
            panel.Children.Add(new TextBlock { Text = message, Margin = new Thickness(0, 0, 0, 6), TextWrapping = TextWrapping.Wrap });
            panel.Children.Add(new ProgressBar { Height = 12, IsIndeterminate = true });
            Window window = new Window
            {
                Content = panel,
                Width = 360,
                SizeToContent = SizeToContent.Height,
                ResizeMode = ResizeMode.NoResize,
                WindowStyle = WindowStyle.ToolWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            if (WindowUtils.IsValidHandle(owner))
                new WindowInteropHelper(window).Owner = owner;
            window.Show();
            return new BusyWindow { window = window };
        }

        public void CloseInputWindow()
        {
            window.Close();
        }
    }
}
