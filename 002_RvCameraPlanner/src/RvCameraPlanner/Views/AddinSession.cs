using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Licensing;
using Services;
using Logging;

namespace RvCameraPlanner.Views
{
    /// <summary>
    /// The add-in's licence state, host objects and results, kept by the licence manager under its
    /// own names; the add-in's names below read and write the same fields.
    /// </summary>
    public class AddinSession : LicenseManager
    {
        /// <summary>
        /// The licence is kept per Revit version, which the assembly name carries
        /// (GardaTra2026.… is built for Revit 2026).
        /// </summary>
        public AddinSession(string assemblyDirectory, string assemblyName, Version assemblyVersion, string band, string key, string frm)
            : base(new string(assemblyName.Where(char.IsDigit).ToArray()), assemblyName, assemblyVersion, band, key, frm)
        {
            AssemblyDirectory = assemblyDirectory;
            Manager = new AddinManager(this);
            ErrorHandler = new ErrorHandler(this);
        }

        public string AssemblyDirectory { get; }
        public AddinManager Manager { get; }
        public ErrorHandler ErrorHandler { get; }
        public Dictionary<string, string> Configuration { get; set; }

        /// <summary>
        /// The Revit version the add-in is built for; a command runs only in that version.
        /// </summary>
        public string RevitVersion => ProductId;

        public UIControlledApplication UiControlledApplication { get => StartupUiApplication; set => StartupUiApplication = value; }
        public Autodesk.Revit.ApplicationServices.ControlledApplication ControlledApplication { get => StartupApplication; set => StartupApplication = value; }
        public Autodesk.Revit.ApplicationServices.Application Application { get => RevitApplication; set => RevitApplication = value; }
        public Document Document { get => ActiveDocument; set => ActiveDocument = value; }
        public UIDocument UiDocument { get => ActiveUiDocument; set => ActiveUiDocument = value; }

        public void ValidateLicense() => CheckLicense();

        public static IProgressTracker CreateProgressTracker() => new ProgressTracker();
    }

    /// <summary>
    /// Starts and ends the add-in within Revit.
    /// </summary>
    public class AddinManager
    {
        private readonly AddinSession session;

        public AddinManager(AddinSession session)
        {
            this.session = session;
        }

        /// <summary>
        /// The appSettings of the add-in's configuration file beside its assembly
        /// (assembly name + .dll.config); none when there is no such file.
        /// </summary>
        public Dictionary<string, string> LoadConfiguration()
        {
            string path = Path.Combine(session.AssemblyDirectory ?? string.Empty, session.AppName + ".dll.config");
            if (!File.Exists(path)) return new Dictionary<string, string>();
            return XDocument.Load(path).Descendants("appSettings").Elements("add")
                .GroupBy(e => (string)e.Attribute("key")).ToDictionary(g => g.Key, g => (string)g.Last().Attribute("value"));
        }

        /// <summary>
        /// Revit's main window owns the add-in's windows.
        /// </summary>
        public void Initialize()
        {
            session.OwnerHandle = session.UiControlledApplication.MainWindowHandle;
        }

        /// <summary>
        /// The panel on the add-in's own ribbon tab, named by the band the add-in was built with; the
        /// tab and the panel are made when they do not exist yet (Revit refuses a second tab of
        /// the same name).
        /// </summary>
        public RibbonPanel CreateRibbonPanel(UIControlledApplication application, string panelName)
        {
            try { application.CreateRibbonTab(session.Title); }
            catch (ArgumentException) { }
            return application.GetRibbonPanels(session.Title).FirstOrDefault(p => p.Name == panelName) ?? application.CreateRibbonPanel(session.Title, panelName);
        }

        public void Shutdown()
        {
            session.OwnerHandle = IntPtr.Zero;
        }
    }

    public class ErrorHandler
    {
        private readonly AddinSession session;

        public ErrorHandler(AddinSession session)
        {
            this.session = session;
        }

        /// <summary>
        /// Logs the error with the add-in's name and version, with its stack trace when asked.
        /// Safe from any thread.
        /// </summary>
        public void Report(Exception exception, string version, bool withStackTrace)
        {
            Logger.Error(session.AppName + " " + version + ": " + (withStackTrace ? exception.ToString() : exception.Message));
        }
    }

    public enum ProgressStatus
    {
        Running,
        Cancelled
    }

    /// <summary>
    /// Reports the progress of a long run and tells when the user has cancelled it.
    /// </summary>
    public interface IProgressTracker
    {
        void Start(AddinSession session, string title, int total, string buttonText);
        ProgressStatus Increment(string message);
        void Close();
    }

    /// <summary>
    /// Shows the progress in the framework's tool window. Steps reported from other threads are
    /// counted, and the window catches up at the next step of the thread that started it.
    /// </summary>
    public class ProgressTracker : IProgressTracker
    {
        private ExternalToolSession tool;
        private int ownerThreadId;
        private int done;
        private bool cancelled;

        public void Start(AddinSession session, string title, int total, string buttonText)
        {
            ownerThreadId = Thread.CurrentThread.ManagedThreadId;
            done = 0;
            cancelled = false;
            tool = new ExternalToolSession(session.OwnerHandle);
            tool.Open(session, null, 1, buttonText);
            tool.Ask(0d, total);
            tool.Ask(0, title, null);
        }

        public ProgressStatus Increment(string message)
        {
            int step = Interlocked.Increment(ref done);
            if (!cancelled && Thread.CurrentThread.ManagedThreadId == ownerThreadId)
                cancelled = tool.Ask(step, message, null) == GardaTra.DataModels.OperationResult.Cancel;
            return cancelled ? ProgressStatus.Cancelled : ProgressStatus.Running;
        }

        public void Close() => tool?.Release();
    }
}
