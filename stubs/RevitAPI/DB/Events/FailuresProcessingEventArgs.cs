// Stand-in for Revit's Events.FailuresProcessingEventArgs and DocumentClosingEventArgs.
using System;

namespace Autodesk.Revit.DB.Events
{
    public class FailuresProcessingEventArgs : EventArgs
    {
        private readonly FailuresAccessor accessor;
        private FailureProcessingResult result = FailureProcessingResult.Continue;

        internal FailuresProcessingEventArgs(FailuresAccessor accessor) { this.accessor = accessor; }

        public FailuresAccessor GetFailuresAccessor() => accessor;
        public FailureProcessingResult GetProcessingResult() => result;
        public void SetProcessingResult(FailureProcessingResult processingResult) => result = processingResult;
    }

    public class DocumentClosingEventArgs : EventArgs
    {
        public DocumentClosingEventArgs(Document document) { Document = document; }

        public Document Document { get; }
    }
}
