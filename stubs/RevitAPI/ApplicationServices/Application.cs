// Stand-in for Revit's application objects: the running host and its start-up view.
using System;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        public string VersionNumber { get; set; } = "2026";

        /// <summary>Raised while a transaction with failures commits.</summary>
        public event EventHandler<FailuresProcessingEventArgs> FailuresProcessing;
        /// <summary>Raised by Document.Close.</summary>
        public event EventHandler<DocumentClosingEventArgs> DocumentClosing;

        internal void OnFailuresProcessing(FailuresProcessingEventArgs e) => FailuresProcessing?.Invoke(this, e);
        internal void OnDocumentClosing(DocumentClosingEventArgs e) => DocumentClosing?.Invoke(this, e);
    }

    /// <summary>The same application seen at start-up.</summary>
    public class ControlledApplication
    {
        private readonly Application application;

        public ControlledApplication(Application application) { this.application = application; }

        public event EventHandler<DocumentClosingEventArgs> DocumentClosing
        {
            add => application.DocumentClosing += value;
            remove => application.DocumentClosing -= value;
        }
    }
}
