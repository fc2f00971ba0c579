/*
 * Central license object for a Revit add-in. It holds product identity, Revit handles, derived
 * license file paths and the current check status, and shares itself with the `LicenseService`,
 * `UiCoordinator` and `LicenseChecker` it creates. `CheckLicense` asks the checker for a status,
 * then opens a first-run, status or activation window through `ShowWindow`, which owns each window
 * to a native handle when one is valid. Several fields are static, so each new instance overwrites
 * values that other instances read.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Services;
using LicenseWindows;
using App.TypeCallbacks;
using GardaTra.Components;
using GardaTra.DataModels;
using Resources;
using System.Windows.Interop;

namespace Licensing
{

    public class LicenseManager
    {
        public LicenseService Storage;
        public UiCoordinator Ui;
        public LicenseChecker Checker;
        /// <summary>
        /// Starts as `Unknown`; `CheckLicense` skips all work once this is `ValidLicence` or
        /// `ValidTrial`.
        /// </summary>
        public LicCheckResult LicenseStatus = LicCheckResult.Unknown;
        public string LastError = null;
        public List<ResultItem> Results = new List<ResultItem>();
        /// <summary>
        /// Static: each constructor call overwrites it for every instance.
        /// </summary>
        public static string LicenseFileName;
        public string AppName;
        
        public static List<string> LicenseFilePaths;

        public LicenseMode CheckMode = LicenseMode.Default;
        public LicenseTierKind LicenseTier = LicenseTierKind.Default;
        public string Publisher, Title, ProductCode, HardwareId, ServiceUrl, SessionId, LocalLicensePath, BackupLicensePath, RoamingLicensePath, AppDataFolder, DocumentsLicensePath;
        public bool IsChecked;
        public int ProductNumber;
        public string ProductId;
        public Document ActiveDocument;
        public Autodesk.Revit.ApplicationServices.Application RevitApplication;
        public UIDocument ActiveUiDocument;
        public UIApplication UiApplication;
        public Autodesk.Revit.ApplicationServices.ControlledApplication StartupApplication;
        public UIControlledApplication StartupUiApplication;
        public Version AddinVersion;
        public Window ParentWindow;
        public static ProgressReporter Tracer = null;
        public nint OwnerHandle;
        public static ActivationDialog ActiveDialog = null;
        /// <summary>
        /// Static map from a caller-chosen GUID to a saved window token; see `SaveWindowTokenById`.
        /// </summary>
        public static Dictionary<Guid, string> WindowTokens = new Dictionary<Guid, string>();
        public static string InstallFolder = StringCache.GetText12();
        public string WindowToken;

        public static WorkerHost SharedState { get; set; }
        public static ExternalToolSession SharedOptions { get; set; }

        /// <summary>
        /// Parameter names don't match their targets: the country goes into `Title`, the license
        /// server into `Publisher` and the registration URL into `ProductCode`.
        /// </summary>
        public LicenseManager(string _sAppVersion, string _sAppName, Version _oAddinVersion, string _sCountry, string _sLicenseServer, string _sSoftwareRegistrationUrl)
        {
            ProductId = _sAppVersion;
            AddinVersion = _oAddinVersion;
            AppName = _sAppName;
            Title = _sCountry;
            Publisher = _sLicenseServer;
            ProductCode = _sSoftwareRegistrationUrl;
            HardwareId = StringCache.GetText0();
            ServiceUrl = StringCache.GetText1();
            // The helpers are built after the identity fields are set, since each receives `this`
            // and may read them.
            Storage = new LicenseService(this);
            Ui = new UiCoordinator(this);
            Checker = new LicenseChecker(this, Storage);
            // `int.Parse` throws on a non-numeric `_sAppVersion`, so construction fails before any
            // paths are built.
            ProductNumber = int.Parse(ProductId);
            LicenseFileName = (AppName + (StringCache.GetText2() + ProductId));
            AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringCache.GetText3();
            // The three per-user paths differ only in their middle segment; each is built from
            // `AppName` and `ProductId`.
            RoamingLicensePath = AppDataFolder + StringCache.GetText4() + AppName + (StringCache.GetText5() + ProductId + StringCache.GetText6());
            LocalLicensePath = AppDataFolder + StringCache.GetText7() + AppName + (StringCache.GetText5() + ProductId + StringCache.GetText6());
            BackupLicensePath = AppDataFolder + StringCache.GetText8() + AppName + (StringCache.GetText5() + ProductId + StringCache.GetText6());
            // Static list of two candidate files in the install folder: one named with the product
            // id and one with only the app name.
            LicenseFilePaths = new List<string>
            {
                InstallFolder + StringCache.GetText9() + LicenseFileName,
                InstallFolder + StringCache.GetText9() + AppName
            };
            string myDocs = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            DocumentsLicensePath = Path.Combine(myDocs, AppName + (StringCache.GetText10()));
            // Created last, after every path field has been set.
            SessionId = Storage.CreateSessionId();
            Tracer = new ProgressReporter();
        }
        public void ShowWindow(Window window, bool _bIsModeless = false)
        {
            // If the owner handle is valid, it is set as the native owner of the WPF window so the
            // window stays above that owner.
            if (WindowUtils.IsValidHandle(OwnerHandle))
            {
                WindowInteropHelper w_h = new WindowInteropHelper(window);
                w_h.Owner = OwnerHandle;
            }

            // A modeless window returns at once; otherwise `ShowDialog` blocks until the window
            // closes.
            if (_bIsModeless == true)
            {
                window.Show();
            }
            else
            {
                window.ShowDialog();
            }
        }


        public void CheckLicense()
        {

            if (LicenseStatus == LicCheckResult.ValidLicence || LicenseStatus == LicCheckResult.ValidTrial)
                return;

            // A progress indicator is shown only while the checker runs.
            Tracer.Show(this, (StringCache.GetText11()));
            LicenseStatus = Checker.Evaluate(ProductId);
            Tracer.Hide();

            // First run and every other invalid status each open one window and return, so the
            // online check below runs only for a valid license or trial.
            if (LicenseStatus == LicCheckResult.FirstRun)
            {
                ShowWindow(new FirstRunWindow(this, Storage, Checker), false);
                return;
            }
            else if (LicenseStatus != LicCheckResult.ValidLicence && LicenseStatus != LicCheckResult.ValidTrial)
            {
                ShowWindow(new LicenseStatusWindow(LicenseStatus, this, Storage, Checker), false);
                return;
            }

            // A null result skips the activation prompt.
            string onlineLicense = Storage.GetOnlineLicense(AddinVersion);
            if (onlineLicense != null)
            {
                // Known means the roaming file exists and one of its lines equals the online
                // license exactly. For example, lines "A" and "B" with online license "B" show no
                // window; a missing file or no match opens `ActivationWindow`.
                bool isKnown = File.Exists(RoamingLicensePath);
                if (isKnown)
                {
                    List<string> dbLines = new List<string>(File.ReadLines(RoamingLicensePath));
                    isKnown = dbLines.Contains(onlineLicense);
                }

                if (isKnown == false)
                {
                    ShowWindow(new ActivationWindow(onlineLicense, this, Storage), false);
                }
            }
        }
        internal void ApplyLicenseKey(string text)
        {
            // The key is saved before the activated flag is set.
            Storage.SaveLicenseKey(text);
            Storage.SetActivated(true);
        }
        public void OpenDialog(string _sCallText = null, string _sCallTextT = null)
        {
            // This only builds the dialog and stores it in the static field; nothing here shows
            // it.
            ActiveDialog = new ActivationDialog(this, _sCallText, _sCallTextT);
        }
        public void SaveWindowToken(Window window)
        {
            // The token is read through the window's native handle, which WPF reports as zero
            // until the window's handle has been created.
            WindowToken = (WindowHandleHelper.GetToken(new WindowInteropHelper(window).Handle));
        }
        public void RestoreWindowToken(Window window)
        {
            // Nothing to restore until `SaveWindowToken` has run.
            if (WindowToken == null)
                return;
            WindowHandleHelper.SetToken(new WindowInteropHelper(window).Handle, WindowToken);
        }

        public void SaveWindowTokenById(Window window, Guid guid)
        {
            // A repeated GUID overwrites the earlier token.
            WindowTokens[guid] = WindowHandleHelper.GetToken(new WindowInteropHelper(window).Handle);
        }
        public void RestoreWindowTokenById(Window window, Guid guid)
        {
            // An unknown GUID leaves the window unchanged.
            if (WindowTokens.TryGetValue(guid, out string _sTitle))
                WindowHandleHelper.SetToken(new WindowInteropHelper(window).Handle, _sTitle);
        }
    }
}
