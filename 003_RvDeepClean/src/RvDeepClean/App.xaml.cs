/*
 * Registers the add-in with Revit. At startup it builds the shared PluginContext, creates the
 * purge scheduler and adds a ribbon button that runs EntryCommand. For family documents,
 * EntryCommand opens a separate family purge dialog. For projects, it records the current
 * application and document in the context, stops if the plugin build does not match the running
 * Revit version, and rechecks the licence when needed. Only after these checks does it call
 * RunMainWindow, which creates AppData on first use, refreshes links and shows the main window.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Media.Imaging;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Application = Autodesk.Revit.ApplicationServices.Application;
using Document = Autodesk.Revit.DB.Document;
using RvDeepClean_Main.Models;
using RvDeepClean.Views;
using RvDeepClean.DataModels;
using System.IO;
using RvDeepClean.Models;
using GardaTra;
using GardaTra.Components;
using GardaTra.DataCollection;
using Microsoft.Win32;
using GardaTra.Services.RevitEnv;
using GardaTra.Services.RevitFailures;
using StringTable = App.Strings.StringTable;
using DeepCleanCore;
using ErrorHandling;

namespace RvDeepClean
{
  [Obfuscation(Exclude = true, ApplyToMembers = false)]
  public class App : IExternalApplication
  {
    /// <summary>
    /// Created by RunMainWindow on first use and kept for the session. MainWindow replaces it when
    /// settings are imported, and other windows read it directly.
    /// </summary>
    public static AppData Data;
    public static PluginContext Context;
    /// <summary>
    /// Shared flag that MainWindow raises while a settings file is being deserialized.
    /// </summary>
    public static bool IsImporting = false;
    public static ExportRequestHandler PurgeScheduler;

    public Result OnStartup(UIControlledApplication application)
    {    
      try
      {
        var thisAsm = Assembly.GetExecutingAssembly();
        var thisAsmName = Path.GetFileNameWithoutExtension(thisAsm.Location);
        var thisAsmFullName = AssemblyInfoHelper.GetAssemblyName(thisAsm);
        var thisAsmVer = Assembly.GetExecutingAssembly().GetName().Version;
        var tab = "NORRIVEL";
        var panel = "Batch";
        var wbUtilsPath = StringTable.Text2();
        // Every later step here, and both commands, reach shared services through this context, so
        // it is built first.
        Context = new PluginContext(thisAsmFullName
          , thisAsmName, thisAsmVer, tab, panel, wbUtilsPath) { UiCtrlApp = application, ControlledApp = application.ControlledApplication };

        // Stored so that dialogs opened later can be owned by the Revit main window.
        Context.MainWindowHandle = Context.ErrorLogger.GetMainWindowHandle();
        Context.ErrorLogger.AppInitialization();
        PurgeScheduler = new ExportRequestHandler();
        
        // Create button
        var ribbonPanel = Context.ErrorLogger.GetRibbonPanel(application);
        var pbData = new PushButtonData
        (
          "RvDeep\nClean", "RvDeep\nClean", thisAsm.Location, "RvDeepClean.EntryCommand"
        );

        var button = ribbonPanel.AddItem(pbData) as PushButton;
        button.ToolTip = $"RvDeepClean\n一键检查优化清理";

        // Pack URIs load the button icons embedded as resources in the add-in assembly.
        var uriLarge = new Uri("pack://application:,,,/GardaTra2026.RvDeepClean;component/Resources/Cleaning32.png");
        var uri = new Uri("pack://application:,,,/GardaTra2026.RvDeepClean;component/Resources/Cleaning16.png");                 
        button.LargeImage = new BitmapImage(uriLarge);
        button.Image = new BitmapImage(uri);

        ContextualHelp ch = new ContextualHelp(ContextualHelpType.Url, "https://docs.example/deepclean/help");
        button.SetContextualHelp(ch);
        
        return Result.Succeeded;
      }
      catch (Exception ex)
      {
        // Any failure while building the context or the button is reported, and Revit is told the
        // startup failed.
        ExceptionExtensions.ReportError(ex);
        return Result.Failed;
      }
    }

    public Result OnShutdown(UIControlledApplication application)
    {
      try
      {
        Context.ErrorLogger.AppCleanUp();

        return Result.Succeeded;
      }
      catch (Exception ex)
      {
        ExceptionExtensions.ReportError(ex);
        return Result.Failed;
      }
    }
    public static void RunMainWindow(UIApplication uiApp)
    {
      Context.RvtDoc = uiApp.ActiveUIDocument.Document;
      Context.RvtApp = uiApp.Application;
      // Created only on the first run, so the user's choices persist between runs in one Revit
      // session.
      if (Data == null) Data = new AppData();
      // Links are reloaded on every run so the list matches the document that is active now.
      Data.RvtLinksVM.UpdateLinks();

      Context.ShowWindow(new MainWindow(), false);   
    }
  }

  [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
  [Obfuscation(Exclude = true, ApplyToMembers = false)]
  public class EntryCommand : IExternalCommand
  {
    public virtual Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
      try
      {        
        var uiDoc = commandData.Application;

        // ADD THE FAMILY PURGE CHECKBOX WINDOW FOR FAMILY
        if (uiDoc.ActiveUIDocument.Document.IsFamilyDocument)
        {
          RvFamilyPurgeAd subWindow = new RvFamilyPurgeAd();
          System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(subWindow);
          helper.Owner = App.Context.MainWindowHandle;
          subWindow.ShowDialog();

          return Result.Succeeded;
        }
        
        App.Context.UiApp = uiDoc;
        App.Context.RvtApp = uiDoc.Application;
        App.Context.RvtDoc = uiDoc.ActiveUIDocument.Document;
        App.Context.UiDoc = new UIDocument(App.Context.RvtDoc);

        // CHECK REVIT YEAR VERSION
        if (App.Context.AssemblyVersion != App.Context.RvtApp.VersionNumber.Trim())
        {
          TaskDialog.Show(StringTable.Text9(), StringTable.Text10());
          return Result.Failed;
        }

        // UPDATE LICENSE STATUS AND ATTEMPT EXECUTE LINKED COMMAND
        if (App.Context.LicenseCheckResult is not (LicCheckResult.ValidLicence or LicCheckResult.ValidTrial))
        {
          App.Context.CheckLicense();
        }

        // If the licence is still invalid, no window opens, yet the command still returns
        // Succeeded.
        if (App.Context.LicenseCheckResult is LicCheckResult.ValidLicence or LicCheckResult.ValidTrial)
          App.RunMainWindow(uiDoc);

        return Result.Succeeded;
      }
      catch (Exception ex)
      {
        ExceptionExtensions.ReportError(ex);
        return Result.Failed;
      }
    }
  }
}
