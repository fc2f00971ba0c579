/*
 * Shows an activation dialog: the constructor stores its arguments in static fields, shows the
 * manager's AppName and applies the system UI font. The manual button opens the Publisher link, or
 * shows a message containing it if opening throws. Closing saves the choice for the stored path
 * when the remember box is checked.
 */
using System;
using System.Windows;
using Resources;

namespace LicenseWindows
{
    public partial class ActivationWindow
    {
        /// <summary>
        /// These fields are static, so each new window overwrites the values that the handlers of
        /// any open window read.
        /// </summary>
        public static string FilePath;
        public static App.TypeCallbacks.LicenseService Exporter;
        public static Licensing.LicenseManager Context;

        public ActivationWindow(string pdfUrl, Licensing.LicenseManager mainWindow, App.TypeCallbacks.LicenseService licenseService)
        {
            FilePath = pdfUrl;
            Exporter = licenseService;
            Context = mainWindow;

            InitializeComponent();
            ValueText.Text = mainWindow.AppName;

            var sourceFontFamily = WindowUtils.GetSystemUIFontFamily();
            LabelText.FontFamily = sourceFontFamily;
            ValueText.FontFamily = sourceFontFamily;
        }

        private void OnClickUserManual(object sender, RoutedEventArgs e)
        {
            try
            {
                App.TypeCallbacks.LinkOpener.Open(Context.Publisher);
            }
            catch (Exception)
            {
                System.Windows.MessageBox.Show(string.Format(StringCache.GetText86() + Context.Publisher, new object[0]));
            }
        }

        private void OnClick_CloseWindow(object sender, RoutedEventArgs e)
        {
            // IsChecked is nullable; the indeterminate state (null) counts as unchecked, so
            // nothing is saved.
            if(RememberCheckBox.IsChecked.GetValueOrDefault())
                Exporter.SaveChoice(FilePath);
            Close();
        }
    }
}
