using System.Windows;
using App.TypeCallbacks;
using GardaTra.Components;
using Licensing;

namespace LicenseWindows
{
    /// <summary>
    /// Shows why the licence was refused and takes a key, which is saved and checked again.
    /// </summary>
    public partial class LicenseStatusWindow
    {
        private readonly LicenseManager manager;
        private readonly LicenseChecker checker;

        public LicenseStatusWindow(LicCheckResult status, LicenseManager manager, LicenseService storage, LicenseChecker checker)
        {
            InitializeComponent();
            this.manager = manager;
            this.checker = checker;
            AppNameText.Text = manager.AppName;
            StatusText.Text = status.ToString();
        }

        /// <summary>
        /// The window closes only when the new check accepts the licence; otherwise it shows the
        /// new refusal.
        /// </summary>
        private void OnActivateClick(object sender, RoutedEventArgs e)
        {
            manager.ApplyLicenseKey(KeyBox.Text.Trim());
            manager.LicenseStatus = checker.Evaluate(manager.ProductId);
            StatusText.Text = manager.LicenseStatus.ToString();
            if (manager.LicenseStatus == LicCheckResult.ValidLicence || manager.LicenseStatus == LicCheckResult.ValidTrial)
                Close();
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
