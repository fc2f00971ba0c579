/*
 * Runs a string request inside Revit's API context: it reads the active UI document, its document
 * and the application, then compares the request with two pooled strings.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.UI;
using RvCameraPlanner.Revit;
using RvCameraPlanner.Revit.Handlers;
using CameraFieldOfView;

namespace RvCameraPlanner.Views
{
    public class RequestHandler : ExternalEventHandler<string>
    {
        public override void Execute(UIApplication uiapp, string dockablePane)
        {
            try
            {
                // Get active document
                UIDocument uidoc = uiapp.ActiveUIDocument;
                // ActiveUIDocument is null when no document is open, so this throws and lands in
                // the catch below.
                Document doc = uidoc.Document;
                Autodesk.Revit.ApplicationServices.Application app = doc.Application;

                if (dockablePane == Resources.StringPool.GetString102())
                {
                }
                else if (dockablePane == Resources.StringPool.GetString103())
                {
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged, not rethrown, so it never propagates to Revit.
                FieldOfViewBuilder.LogException(ex);
            }
        }
    }
}
