namespace RvDeepClean.Models
{
    using System;
    using System.Text.RegularExpressions;
    using System.Windows;
    using Autodesk.Revit.ApplicationServices;
    using Application = Autodesk.Revit.ApplicationServices.Application;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;
    using ConsoleInterop;
    using GardaTra.Components;
    using GardaTra.Services.RevitEnv;
    using LicenseWindows;
    using Licensing;
    using LicenseMode = global::App.TypeCallbacks.LicenseMode;
    using Newtonsoft.Json;
    using RvDeepClean_Main.Models;

    /// <summary>
    /// The state of a purge run: it runs, it was stopped from the progress window, or it ended.
    /// Each is the LicenseMode that the result window reads.
    /// </summary>
    public enum ProgressState
    {
        Running = LicenseMode.Running,
        Stopped = LicenseMode.Canceled,
        Finished = LicenseMode.Normal
    }

    /// <summary>
    /// The add-in's state while Revit runs: the licence state and the Revit objects it keeps are
    /// those of LicenseManager, read and written here under the names the add-in uses.
    /// </summary>
    public class PluginContext : LicenseManager
    {
        /// <summary>
        /// The progress window of the running purge; it lives on its own thread.
        /// </summary>
        public static ProgressWindow ProgressWindow;
        /// <summary>
        /// Keeps the main window on the screen after its position is restored; null until a
        /// position has been restored.
        /// </summary>
        public static WindowPositionService PositionService;

        public ErrorLogger ErrorLogger;
        public string TabName, PanelName;
        public ProgressState CurrentProcessState { get => (ProgressState)CheckMode; set => CheckMode = (LicenseMode)value; }
        /// <summary>
        /// Lists in a settings file replace the ones a view model starts with.
        /// </summary>
        public JsonSerializerSettings JsonSerializerOptions = new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace };

        /// <summary>
        /// The licence is kept per Revit version: the four digits in the assembly name (2026 in
        /// GardaTra2026.RvDeepClean) are the product id and the version the commands compare with.
        /// </summary>
        public PluginContext(string assemblyFullName, string assemblyName, Version version, string tab, string panel, string utilsPath)
            : base(Regex.Match(assemblyFullName, @"\d{4}").Value, assemblyName, version, tab, panel, utilsPath)
        {
            TabName = tab;
            PanelName = panel;
            ErrorLogger = new ErrorLogger(this);
        }

        public string AssemblyVersion => ProductId;
        public LicCheckResult LicenseCheckResult => LicenseStatus;

        public UIApplication UiApp { get => UiApplication; set => UiApplication = value; }
        public Application RvtApp { get => RevitApplication; set => RevitApplication = value; }
        public Document RvtDoc { get => ActiveDocument; set => ActiveDocument = value; }
        public UIDocument UiDoc { get => ActiveUiDocument; set => ActiveUiDocument = value; }
        public UIControlledApplication UiCtrlApp { get => StartupUiApplication; set => StartupUiApplication = value; }
        public ControlledApplication ControlledApp { get => StartupApplication; set => StartupApplication = value; }
        public IntPtr MainWindowHandle { get => OwnerHandle; set => OwnerHandle = value; }

        /// <summary>
        /// Makes a new progress window on the calling thread, titled with the title or the add-in's
        /// name, and shows the message in its list when there is one.
        /// </summary>
        public void CreateUpdateOrShowReportWindow(string title, string message)
        {
            ProgressWindow = new ProgressWindow(new WorkerStartInfo { Message = title ?? AppName });
            if (message != null) ProgressWindow.UpdateStatus(message);
        }

        public void UpdateViewPosition(Window window) => SaveWindowToken(window);

        public void SetViewPosition(Window window)
        {
            RestoreWindowToken(window);
            PositionService = new WindowPositionService(window);
        }
    }
}
