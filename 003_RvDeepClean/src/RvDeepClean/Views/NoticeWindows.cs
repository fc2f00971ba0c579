namespace RvDeepClean.Views
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// A small window with a text and an OK button that closes it.
    /// </summary>
    public class NoticeWindow : Window
    {
        public NoticeWindow(string text)
        {
            Title = nameof(RvDeepClean);
            Width = 360;
            SizeToContent = SizeToContent.Height;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            var ok = new Button { Content = "OK", Width = 80, HorizontalAlignment = HorizontalAlignment.Right, IsDefault = true, IsCancel = true };
            ok.Click += (sender, e) => Close();
            Content = new StackPanel { Margin = new Thickness(12), Children = { new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 12) }, ok } };
        }
    }

    /// <summary>
    /// Shown instead of the purge when the open document is a family.
    /// </summary>
    public class RvFamilyPurgeAd : NoticeWindow
    {
        public RvFamilyPurgeAd() : base(RvDeepClean_Resources.Str_FamilyDocument)
        {
        }
    }

    /// <summary>
    /// Shown when empty tags are to be deleted and the model has no view of the given name.
    /// </summary>
    public class TagitizeAd : NoticeWindow
    {
        public TagitizeAd(string viewName) : base(string.Format(RvDeepClean_Resources.Str_ViewNotFound, viewName))
        {
        }
    }
}
