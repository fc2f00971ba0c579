namespace GardaTra.Services.RevitEnv
{
    using System;
    using System.IO;
    using System.Linq;
    using Autodesk.Revit.UI;
    using RvDeepClean.Models;

    /// <summary>
    /// Sets the add-in up in Revit (the main window handle and the ribbon panel) and keeps its
    /// error log, a text file under the user's local application data.
    /// </summary>
    public class ErrorLogger
    {
        private readonly PluginContext context;

        public string LogPath;

        public ErrorLogger(PluginContext context)
        {
            this.context = context;
            LogPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), context.AppName, "errors.log");
        }

        public IntPtr GetMainWindowHandle() => context.UiCtrlApp.MainWindowHandle;

        public void AppInitialization()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(LogPath));
            Write("started " + context.AddinVersion);
        }

        public void AppCleanUp() => Write("closed");

        /// <summary>
        /// The tab is shared with the publisher's other add-ins, so it may exist already; the
        /// panel is made once.
        /// </summary>
        public RibbonPanel GetRibbonPanel(UIControlledApplication application)
        {
            try
            {
                application.CreateRibbonTab(context.TabName);
            }
            catch (ArgumentException)
            {
            }
            return application.GetRibbonPanels(context.TabName).FirstOrDefault(p => p.Name == context.PanelName)
                ?? application.CreateRibbonPanel(context.TabName, context.PanelName);
        }

        /// <summary>
        /// Writes the error with the build's version to the log and, when show is set, tells the
        /// user in a task dialog.
        /// </summary>
        public void LogError(Exception exception, string version, bool show)
        {
            Write(version + "\t" + exception);
            if (show) TaskDialog.Show(context.AppName, exception.Message);
        }

        private void Write(string line) => File.AppendAllText(LogPath, DateTime.Now.ToString("s") + "\t" + line + Environment.NewLine);
    }
}
