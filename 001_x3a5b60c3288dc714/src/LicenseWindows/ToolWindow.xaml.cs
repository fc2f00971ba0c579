using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using App.TypeCallbacks;
using GardaTra.DataModels;
using Licensing;

namespace LicenseWindows
{
    /// <summary>
    /// A modeless window on the caller's thread with an image, a message, a bar and an action
    /// button, plus a help button when there are two buttons. Each Ask shows its values, lets the
    /// window take pending clicks, and answers Cancel once the action button was pressed.
    /// </summary>
    public partial class ToolWindow
    {
        private string helpUrl;
        private bool cancelClicked;
        private bool completed;

        public ToolWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With no help address given, help opens the manager's Publisher link.
        /// </summary>
        public static ToolWindow Create(LicenseManager operation, string imageFileName, int numButtons, string buttonText, nint owner, string helpUrl, string helpTopic)
        {
            ToolWindow window = new ToolWindow();
            window.Title = operation.AppName;
            window.helpUrl = (helpUrl ?? operation.Publisher) + helpTopic;
            window.ActionButton.Content = buttonText;
            window.HelpButton.Visibility = numButtons > 1 ? Visibility.Visible : Visibility.Collapsed;
            if (!string.IsNullOrEmpty(imageFileName))
                window.ToolImage.Source = new BitmapImage(new Uri(imageFileName, UriKind.RelativeOrAbsolute));
            if (WindowUtils.IsValidHandle(owner))
                new WindowInteropHelper(window).Owner = owner;
            window.Show();
            return window;
        }

        public OperationResult Ask(string buttonText)
        {
            if (buttonText != null)
                ActionButton.Content = buttonText;
            // Runs everything queued above Background priority, clicks included.
            Dispatcher.Invoke(() => { }, DispatcherPriority.Background);
            return cancelClicked ? OperationResult.Cancel : OperationResult.Successful;
        }

        public OperationResult Ask(double progress, double total, string buttonText)
        {
            ToolProgress.Maximum = total;
            ToolProgress.Value = progress;
            return Ask(buttonText);
        }

        public OperationResult Ask(int index, string text, string buttonText)
        {
            ToolProgress.Value = index;
            MessageText.Text = text;
            return Ask(buttonText);
        }

        /// <summary>
        /// The work is done: the bar is filled and the action button now closes the window.
        /// </summary>
        public void CompleteInputWindow()
        {
            completed = true;
            ToolProgress.Value = ToolProgress.Maximum;
        }

        public void CloseInputWindow()
        {
            Close();
        }

        private void OnActionClick(object sender, RoutedEventArgs e)
        {
            if (completed)
                Close();
            else
                cancelClicked = true;
        }

        private void OnHelpClick(object sender, RoutedEventArgs e)
        {
            LinkOpener.Open(helpUrl);
        }
    }
}
