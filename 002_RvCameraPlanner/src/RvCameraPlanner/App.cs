/*
 * Revit add-in entry point. On startup it builds the shared AddinSession from the assembly's
 * folder, name and version plus three pooled strings, then loads the configuration and initializes
 * the session manager. It then creates the request handler, subscribes to document closing and
 * adds three buttons to one ribbon panel. The command classes read the static Session, so
 * OnStartup must succeed before any button works. Each document close drops that document's
 * settings entry. Shutdown removes the subscription and shuts the manager down. Errors in either
 * phase are logged and reported as Result.Failed.
 */
using System;
using System.IO;
using System.Reflection;
using Autodesk.Revit.UI;
using System.Windows.Media.Imaging;
using Autodesk.Revit.DB.Events;
using GardaTra;
using RvCameraPlanner.Views;
using CameraFieldOfView;

namespace RvCameraPlanner
{
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    internal class App : IExternalApplication
    {
        /// <summary>
        /// Set once in OnStartup. Every command run then overwrites its UI, application and
        /// document members.
        /// </summary>
        public static AddinSession Session;
        public static RequestHandler Runtime;
        /// <summary>
        /// Created when the type initializes, independent of whether OnStartup succeeds.
        /// </summary>
        public static readonly WPF.Views.WindowStateHelper WindowStateHelper = new WPF.Views.WindowStateHelper();

        public Result OnStartup(UIControlledApplication application)
        {
            try
            {
                // get path to this application dll, where language resource folders are
                string assemblyFolderPath = Assembly.GetExecutingAssembly().Location;

                // get application name as set for this application name
                string assemblyName = Path.GetFileNameWithoutExtension(assemblyFolderPath);

                // get executing assembly directory
                string executingAssemblyDirectory = AssemblyLocator.GetExecutingAssemblyDirectory(Assembly.GetExecutingAssembly());

                // get assembly version
                Version assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;

                // These three strings go to the AddinSession constructor unchanged, alongside the
                // folder, name and version.
                string override_band = Resources.StringPool.GetString0();
                string override_key = Resources.StringPool.GetString1();
                string override_frm = Resources.StringPool.GetString2();

                Session = new AddinSession(executingAssemblyDirectory, assemblyName, assemblyVersion, override_band, override_key, override_frm);
                Session.UiControlledApplication = application;
                Session.ControlledApplication = application.ControlledApplication;
                // The configuration is loaded into the session before the manager's Initialize
                // call.
                Session.Configuration = Session.Manager.LoadConfiguration();

                Session.Manager.Initialize();

                Runtime = new RequestHandler();
                // Paired with the removal in OnShutdown. The handler clears the settings entry of
                // each document as it closes.
                application.ControlledApplication.DocumentClosing += OnDocumentClosing;
                var ribbonPanel = Session.Manager.CreateRibbonPanel(application, Resources.StringPool.GetString3());
                // Buttons appear on the panel in the order added: settings, regions, camera views.
                // Each receives the dll path because PushButtonData needs the assembly that holds
                // its command class.
                CreateSettingsButton(ribbonPanel, assemblyFolderPath);
                CreateRegionsButton(ribbonPanel, assemblyFolderPath);
                CreateCameraViewsButton(ribbonPanel, assemblyFolderPath);

                return Result.Succeeded;
            }
            catch (Exception e)
            {
                // Any startup error is logged and reported as a failed start, including one raised
                // after some buttons were already added.
                FieldOfViewBuilder.LogException(e);

                return Result.Failed;
            }
        }

        // On DocumentClosing
        private void OnDocumentClosing(object sender, Autodesk.Revit.DB.Events.DocumentClosingEventArgs e)
        {
            // Builds the same key AppSettings uses for this document, so its entry does not
            // outlive the document in the static store.
            string projectEnvPath = RvCameraPlanner.Objects.AppSettings.GetDocumentKey(e.Document);
            RvCameraPlanner.Objects.AppSettings.RemoveByKey(projectEnvPath);
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            try
            {
                // Unsubscribes before shutting the manager down, so no later closing event reaches
                // the handler.
                application.ControlledApplication.DocumentClosing -= OnDocumentClosing;
                Session.Manager.Shutdown();
                return Result.Succeeded;
            }
            catch (Exception e)
            {
                FieldOfViewBuilder.LogException(e);
                return Result.Failed;
            }
        }

        /// <summary>
        /// PushButtonData takes an internal name, a visible label, the assembly path and the full
        /// command class name. The name, label and class name come from the string pool, and the
        /// path is this parameter.
        /// </summary>
        private void CreateSettingsButton(RibbonPanel panel, string executingAssemblyDirectory)
        {
            var item = new PushButtonData(
                Resources.StringPool.GetString11(),
                Resources.StringPool.GetString12(),
                executingAssemblyDirectory,
                Resources.StringPool.GetString13());

            // AddItem returns a RibbonItem, which is cast to PushButton so its tooltip, icons and
            // help can be set.
            var button = panel.AddItem(item) as PushButton;
            button.ToolTip = Resources.StringPool.GetString14();

            // The icon strings must be absolute URIs, since the single-string Uri constructor
            // rejects relative paths.
            var largeImagePath = new Uri(Resources.StringPool.GetString15());
            button.LargeImage = new BitmapImage(largeImagePath);

            var imagePath = new Uri(Resources.StringPool.GetString16());
            button.Image = new BitmapImage(imagePath);

            // All three buttons share the same help URL string.
            var contextualHelp = new ContextualHelp(ContextualHelpType.Url, Resources.StringPool.GetString10());
            button.SetContextualHelp(contextualHelp);
        }

        /// <summary>
        /// Same pattern as the settings button, using its own block of pooled strings for name,
        /// label, command class, tooltip and icons.
        /// </summary>
        private void CreateRegionsButton(RibbonPanel panel, string executingAssemblyDirectory)
        {
            var item = new PushButtonData(
                Resources.StringPool.GetString4(),
                Resources.StringPool.GetString5(),
                executingAssemblyDirectory,
                Resources.StringPool.GetString6());

            var button = panel.AddItem(item) as PushButton;
            button.ToolTip = Resources.StringPool.GetString7();

            var largeImagePath = new Uri(Resources.StringPool.GetString8());
            button.LargeImage = new BitmapImage(largeImagePath);

            var imagePath = new Uri(Resources.StringPool.GetString9());
            button.Image = new BitmapImage(imagePath);

            var contextualHelp = new ContextualHelp(ContextualHelpType.Url, Resources.StringPool.GetString10());
            button.SetContextualHelp(contextualHelp);
        }


        /// <summary>
        /// Same pattern again, with the camera views command's own pooled strings. The help URL is
        /// the shared one.
        /// </summary>
        private void CreateCameraViewsButton(RibbonPanel panel, string executingAssemblyDirectory)
        {
            var item = new PushButtonData(
                Resources.StringPool.GetString17(),
                Resources.StringPool.GetString18(),
                executingAssemblyDirectory,
                Resources.StringPool.GetString19());

            var button = panel.AddItem(item) as PushButton;
            button.ToolTip = Resources.StringPool.GetString20();

            var largeImagePath = new Uri(Resources.StringPool.GetString21());
            button.LargeImage = new BitmapImage(largeImagePath);

            var imagePath = new Uri(Resources.StringPool.GetString22());
            button.Image = new BitmapImage(imagePath);

            var contextualHelp = new ContextualHelp(ContextualHelpType.Url, Resources.StringPool.GetString10());
            button.SetContextualHelp(contextualHelp);
        }
    }
}
