namespace GardaTra.Services.RevitFailures
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Events;

    /// <summary>
    /// Answers the warnings and errors of the purge's transactions so the run needs no one at the
    /// screen, and keeps a log of them and of the run's own messages. Warnings are deleted and
    /// errors dismissed only when asked to; an error is dismissed by deleting the elements it
    /// names when deletion is allowed, and else by rolling the transaction back. Errors not
    /// dismissed are left to Revit. Past the greatest number of errors every transaction with an
    /// error is rolled back.
    /// </summary>
    public class FailureHandler
    {
        private readonly bool dismissWarnings;
        private readonly bool dismissErrors;
        private readonly int maxErrorCount;
        private readonly bool allowDeletion;
        private int errorCount;

        public List<string> Messages = new List<string>();
        public string LogPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "RvDeepClean_Failures.log");

        public FailureHandler(bool dismissWarnings, bool dismissErrors, int maxErrorCount, bool allowDeletion)
        {
            this.dismissWarnings = dismissWarnings;
            this.dismissErrors = dismissErrors;
            this.maxErrorCount = maxErrorCount;
            this.allowDeletion = allowDeletion;
        }

        /// <summary>
        /// True once an error came up or was reported.
        /// </summary>
        public bool IsFail { get; private set; }

        public void OnFailureProcessing(object sender, FailuresProcessingEventArgs e)
        {
            FailuresAccessor accessor = e.GetFailuresAccessor();
            foreach (FailureMessageAccessor failure in accessor.GetFailureMessages())
            {
                Messages.Add(failure.GetSeverity() + "\t" + failure.GetDescriptionText() + "\t" + string.Join(" ", failure.GetFailingElementIds()));
                if (failure.GetSeverity() == FailureSeverity.Warning)
                {
                    if (dismissWarnings) accessor.DeleteWarning(failure);
                    continue;
                }
                IsFail = true;
                if (++errorCount <= maxErrorCount && !dismissErrors) continue;
                if (errorCount <= maxErrorCount && allowDeletion && failure.HasResolutionOfType(FailureResolutionType.DeleteElements))
                {
                    accessor.ResolveFailure(failure);
                    continue;
                }
                e.SetProcessingResult(FailureProcessingResult.ProceedWithRollBack);
                return;
            }
        }

        /// <summary>
        /// Keeps a message of the run; isFail marks the run as having failed somewhere.
        /// </summary>
        public void Error(string message, Exception exception, bool isFail)
        {
            Messages.Add(message + (exception == null ? "" : "\t" + exception.Message));
            IsFail |= isFail;
        }

        public void LogFailures() => File.AppendAllLines(LogPath, Messages.Select(m => DateTime.Now.ToString("s") + "\t" + m));
    }
}
