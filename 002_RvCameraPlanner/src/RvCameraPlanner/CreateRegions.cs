/*
 * Ribbon command that lets the user pick camera family instances and builds field-of-view regions
 * for them. Each run refreshes the shared session's application and document members and stops on
 * a Revit version mismatch. It rechecks the license only when it is not already valid, then
 * migrates stored settings and validates camera configurations before the pick. A user cancel
 * during picking returns Cancelled, while other exceptions are logged and return Failed.
 */
using System;
using System.Linq;
using System.Windows;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Microsoft.Win32;
using Newtonsoft.Json;
using RvCameraPlanner.Objects;
using GardaTra.Components;
using Result = Autodesk.Revit.UI.Result;
using OperationCanceledException = Autodesk.Revit.Exceptions.OperationCanceledException;
using CameraSelection;
using CameraFieldOfView;

namespace RvCameraPlanner
{
    [Transaction(TransactionMode.Manual)]
#pragma warning disable CS0618 // Type or member is obsolete
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class CreateRegions : IExternalCommand
#pragma warning restore CS0618 // Type or member is obsolete
    {
        public virtual Result Execute(ExternalCommandData rvData, ref string messageError, ElementSet elSet)
        {
            try
            {
                var uiapp = rvData.Application;
                // Refreshed on every run because the active document can differ between commands.
                App.Session.UiApplication = uiapp;
                App.Session.Application = uiapp.Application;
                App.Session.Document = uiapp.ActiveUIDocument?.Document;
                App.Session.UiDocument = App.Session.Document == null ? null : new UIDocument(App.Session.Document);
                // The session's version is compared with the running Revit version after trimming.
                // A mismatch shows a message and stops before any license work.
                if (App.Session.RevitVersion != App.Session.Application.VersionNumber.Trim())
                {
                    TaskDialog.Show(Resources.StringPool.GetString23(), Resources.StringPool.GetString24());
                    return Result.Failed;
                }

                // Revalidates only when the cached status is neither a valid licence nor a valid
                // trial. The second check returns Cancelled if validation still leaves it invalid.
                if (App.Session.LicenseStatus != LicCheckResult.ValidLicence && App.Session.LicenseStatus != LicCheckResult.ValidTrial)
                    App.Session.ValidateLicense();

                if (App.Session.LicenseStatus != LicCheckResult.ValidLicence && App.Session.LicenseStatus != LicCheckResult.ValidTrial)
                    return Result.Cancelled;

                var uidoc = uiapp?.ActiveUIDocument;
                var document = uidoc?.Document;

                if (document == null)
                {
                    TaskDialog.Show(Resources.StringPool.GetString25(), Resources.StringPool.GetString26());
                    return Result.Failed;
                }

                // Settings are migrated before AppSettings.Current is read and validated.
                FieldOfViewBuilder.MigrateSettings(document);

                var settings = AppSettings.Current;
                if (!CameraExtensions.ValidateCameraConfigs(settings)) return Result.Failed;

                var selectionFilter = new CameraCategoryFilter(document);
                // PickObjects throws OperationCanceledException when the user cancels, which the
                // first catch maps to Cancelled.
                var pickedFamilyElements = uidoc.Selection.PickObjects(ObjectType.Element, selectionFilter, Resources.StringPool.GetString27());

                // Only FamilyInstance elements are kept, and anything else the filter allowed is
                // dropped. If nothing was picked, an empty list is passed on.
                var familyInstances = pickedFamilyElements
                    .Select(r => document.GetElement(r.ElementId))
                    .Where(b => b is FamilyInstance)
                    .Cast<FamilyInstance>()
                    .ToList();

                FieldOfViewBuilder.CreateFieldOfViewRegions(familyInstances);
                return Result.Succeeded;
            }
            catch (OperationCanceledException)
            {
                return Result.Cancelled;
            }
            catch (Exception e)
            {
                FieldOfViewBuilder.LogException(e);
                return Result.Failed;
            }
        }
    }
}
