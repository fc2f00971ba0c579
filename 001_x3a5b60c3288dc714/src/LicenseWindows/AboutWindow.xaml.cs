/*
 * About dialog that shows the add-in name in the shared font and, when the license is valid, lets
 * the user release it. The constructor stores the passed `LicenseManager` in a static field, so
 * every instance of this window reads the last manager given. The button handler checks the
 * license status again before calling the storage layer to release the license.
 */
using System.Windows;
using System.Security.Cryptography.X509Certificates;
using App.TypeCallbacks;
using Resources;
using Licensing;
using GardaTra.Components;

namespace LicenseWindows
{
    public partial class AboutWindow
    {
        /// <summary>
        /// Static, so it is shared by all `AboutWindow` instances and is replaced each time one is
        /// constructed.
        /// </summary>
        private static LicenseManager Manager;
        public AboutWindow(LicenseManager _ExtUtils)
        {
            InitializeComponent();
            Manager = _ExtUtils;
            AppNameText.Text = _ExtUtils.AppName;
            System.Windows.Media.FontFamily _fontFamily = WindowUtils.GetFont();
            HeaderText.FontFamily = _fontFamily;
            AppNameText.FontFamily = _fontFamily;
            // The button is shown only for `ValidLicence`; a trial or any other status collapses
            // it.
            if (Manager.LicenseStatus == LicCheckResult.ValidLicence)
            {
                ActivateButton.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                ActivateButton.Visibility = System.Windows.Visibility.Collapsed;
            }

        }
        private void OnRequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // The hyperlink's target URI is handed to `LinkOpener` as a string.
            LinkOpener.Open(e.Uri.ToString());
        }
        private void Btn_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            // The status is checked again here, so a click does nothing unless the license is
            // still valid.
            if (Manager.LicenseStatus == LicCheckResult.ValidLicence)
            {
                // The result of the release call decides which message is shown; on failure the
                // windows stay open.
                if (Manager.Storage.ReleaseLicense(Manager, true))
                {
                    string _sMessage = (StringCache.GetText15());
                    MessageBox.Show(_sMessage, (StringCache.GetText16()), MessageBoxButton.OK, MessageBoxImage.Information);
                    // This dialog closes first, then its owner if one was set, so on success the
                    // whole window chain closes.
                    this.Close();
                    if (Owner != null)
                        Owner.Close();
                }
                else
                {
                    string _sErrMessage = (StringCache.GetText17());
                    MessageBox.Show(_sErrMessage, (StringCache.GetText16()), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }
    }
}
