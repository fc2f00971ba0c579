/*
 * Command that opens the settings window for the active document. It shares the version, license
 * and document checks of the other commands, migrates the document's stored settings, then hands a
 * new SettingsWindow to the session to show. With no open document it shows a message and still
 * returns Succeeded. Exceptions are logged and give Failed.
 */
using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Newtonsoft.Json;
using GardaTra.Components;
using Result = Autodesk.Revit.UI.Result;
using Dialogs;
using System.Windows;
using CameraFieldOfView;

namespace RvCameraPlanner
{
    [Transaction(TransactionMode.Manual)]
#pragma warning disable CS0618 // Type or member is obsolete
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class EditSettings : IExternalCommand
#pragma warning restore CS0618 // Type or member is obsolete
    {
        public virtual Result Execute(ExternalCommandData rvData, ref string reason, ElementSet elSet)
        {
            try
            {
                // get Application instance 
                UIApplication uiapp = rvData.Application;
                // Session members are overwritten on every command, so later session calls use the
                // current document.
                App.Session.UiApplication = uiapp;
                App.Session.Application = uiapp.Application;
                App.Session.Document = uiapp.ActiveUIDocument?.Document;
                App.Session.UiDocument = App.Session.Document == null ? null : new UIDocument(App.Session.Document);
                if (App.Session.RevitVersion != App.Session.Application.VersionNumber.Trim())
                {
                    TaskDialog.Show(Resources.StringPool.GetString23(), Resources.StringPool.GetString24());
                    return Result.Failed;
                }
                // Validation runs only when the cached status is neither a valid licence nor a
                // valid trial. If it is still invalid afterwards, the command returns Cancelled.
                if (App.Session.LicenseStatus != LicCheckResult.ValidLicence && App.Session.LicenseStatus != LicCheckResult.ValidTrial)
                    App.Session.ValidateLicense();
                if (App.Session.LicenseStatus != LicCheckResult.ValidLicence && App.Session.LicenseStatus != LicCheckResult.ValidTrial)
                    return Result.Cancelled;

                //  get UI document
                var uidoc = uiapp?.ActiveUIDocument;

                //  get document
                var document = uidoc?.Document;

                // Test that document is not null (IE: there is an open document)
                if (document == null)
                {
                    TaskDialog.Show(Resources.StringPool.GetString25(), Resources.StringPool.GetString26());
                    // Returns Succeeded here, whereas the regions and views commands return Failed
                    // in the same case.
                    return Result.Succeeded;
                }

                // Settings are migrated before SettingsWindow is constructed with the same
                // document.
                FieldOfViewBuilder.MigrateSettings(document);

                // The command returns Succeeded as soon as ShowWindow returns.
                App.Session.ShowWindow(new SettingsWindow(document), false);

                return Result.Succeeded;
            }
            catch (Exception e)
            {
                FieldOfViewBuilder.LogException(e);
                return Result.Failed;
            }
        }
    }
}
