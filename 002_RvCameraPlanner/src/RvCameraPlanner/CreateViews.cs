/*
 * Ribbon command that has the user pick camera elements and creates camera views for them through
 * FieldOfViewBuilder. It runs the same preamble as the regions command: refresh the session's
 * application and document, reject a Revit version mismatch, and revalidate the license only if
 * needed. It then requires an open document, migrates settings and validates camera
 * configurations. Unlike the regions command, it passes every picked element on without a
 * FamilyInstance filter, together with the UI document. An empty pick ends with a message and
 * Cancelled.
 */
using System;
using System.Linq;
using System.Windows;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Newtonsoft.Json;
using RvCameraPlanner.Objects;
using GardaTra.Components;
using Result = Autodesk.Revit.UI.Result;
using CameraSelection;
using CameraFieldOfView;

namespace RvCameraPlanner
{
    [Transaction(TransactionMode.Manual)]
#pragma warning disable CS0618 // Type or member is obsolete
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class CreateViews : IExternalCommand
#pragma warning restore CS0618 // Type or member is obsolete
    {
        public virtual Result Execute(ExternalCommandData rvData, ref string reason, ElementSet elSet)
        {
            try
            {
                var uiapp = rvData.Application;
                App.Session.UiApplication = uiapp;
                App.Session.Application = uiapp.Application;
                App.Session.Document = uiapp.ActiveUIDocument?.Document;
                // Wraps the active document in a new UIDocument, or stores null when no project is
                // open.
                App.Session.UiDocument = App.Session.Document == null ? null : new UIDocument(App.Session.Document);
                if (App.Session.RevitVersion != App.Session.Application.VersionNumber.Trim())
                {
                    TaskDialog.Show(Resources.StringPool.GetString23(), Resources.StringPool.GetString24());
                    return Result.Failed;
                }

                if (App.Session.LicenseStatus != LicCheckResult.ValidLicence && App.Session.LicenseStatus != LicCheckResult.ValidTrial)
                    App.Session.ValidateLicense();

                // Still not licensed after validation: the command returns Cancelled rather than
                // Failed.
                if (App.Session.LicenseStatus != LicCheckResult.ValidLicence && App.Session.LicenseStatus != LicCheckResult.ValidTrial)
                    return Result.Cancelled;

                var uidoc = uiapp?.ActiveUIDocument;
                var document = uidoc?.Document;

                if (document == null)
                {
                    TaskDialog.Show(Resources.StringPool.GetString25(), Resources.StringPool.GetString26());
                    return Result.Failed;
                }

                FieldOfViewBuilder.MigrateSettings(document);

                var settings = AppSettings.Current;
                // A false result ends the command as Failed before the user is asked to pick
                // anything.
                if (!CameraExtensions.ValidateCameraConfigs(settings)) return Result.Failed;

                // Pick Elements in Project
                var selectionFilter = new CameraCategoryFilter(document);
                // Cancelling this pick raises the Revit OperationCanceledException caught below.
                var pickedRefs = uidoc.Selection.PickObjects(ObjectType.Element, selectionFilter, Resources.StringPool.GetString27());

                // Convert Reference to Element
                var elems = pickedRefs.Select(a => document.GetElement(a.ElementId)).ToList();

                // Validate that the user picked any element
                if (elems == null || elems.Count == 0)
                {
                    TaskDialog.Show(Resources.StringPool.GetString25(), Resources.StringPool.GetString28());
                    return Result.Cancelled;
                }

                // Receives elements of any type the category filter allowed, along with the UI
                // document.
                FieldOfViewBuilder.CreateCameraViews(elems, uidoc);
                return Result.Succeeded;
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                // Reached when the user cancels the pick; no message is shown.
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
