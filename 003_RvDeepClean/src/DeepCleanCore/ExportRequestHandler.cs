/*
 * Runs a purge on the active Revit document when an external-event request equals one string-table
 * value, and ignores any other request. Any exception is reported through the error logger instead
 * of being thrown back to Revit.
 */
namespace DeepCleanCore
{
    using System;
    using Autodesk.Revit.UI;
    using ErrorHandling;
    using ExternalEvents;

    public class ExportRequestHandler : ExternalHandler<string>
    {
        public override void Execute(UIApplication uiApp, string request)
        {
            try
            {
                var uiDocument = uiApp.ActiveUIDocument;
                var document = uiDocument.Document;
                var application = document.Application;
                if (request == App.Strings.StringTable.Text17())
                {
                    PurgeRunner.RunPurge(document, application, uiApp);
                }
            }
            catch (Exception ex)
            {
                ex.ReportError();
            }
        }
    }
}
