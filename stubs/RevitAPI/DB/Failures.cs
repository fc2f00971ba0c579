// Stand-in for Revit's failure handling: FailureMessage, FailuresAccessor, FailureMessageAccessor, IFailuresPreprocessor and the options and results.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.DB
{
    public enum FailureSeverity
    {
        None,
        Warning,
        Error,
        DocumentCorruption,
    }

    public enum FailureProcessingResult
    {
        Continue,
        ProceedWithCommit,
        ProceedWithRollBack,
        WaitForUserInput,
    }

    public enum FailureResolutionType
    {
        Default,
        DeleteElements,
    }

    /// <summary>A warning or error about some elements; posted to a document inside a transaction.</summary>
    public class FailureMessage
    {
        private List<ElementId> failingElements = new List<ElementId>();

        public FailureMessage(FailureSeverity severity, string descriptionText)
        {
            Severity = severity;
            DescriptionText = descriptionText;
        }

        internal FailureSeverity Severity { get; }
        internal string DescriptionText { get; }

        public FailureSeverity GetSeverity() => Severity;
        public string GetDescriptionText() => DescriptionText;
        public ICollection<ElementId> GetFailingElements() => failingElements.ToList();
        public FailureMessage SetFailingElements(ICollection<ElementId> idsToReport) { failingElements = idsToReport.ToList(); return this; }
        /// <summary>An error can be resolved by deleting the elements it names.</summary>
        public bool HasResolutions() => Severity == FailureSeverity.Error && failingElements.Count > 0;
    }

    public class FailureMessageAccessor
    {
        internal FailureMessageAccessor(FailureMessage message) { Message = message; }

        internal FailureMessage Message { get; }

        public FailureSeverity GetSeverity() => Message.GetSeverity();
        public string GetDescriptionText() => Message.GetDescriptionText();
        public ICollection<ElementId> GetFailingElementIds() => Message.GetFailingElements();
        public bool HasResolutions() => Message.HasResolutions();
        public bool HasResolutionOfType(FailureResolutionType type) => HasResolutions() && type != FailureResolutionType.Default;
        public FailureResolutionType GetCurrentResolutionType() => HasResolutions() ? FailureResolutionType.DeleteElements : FailureResolutionType.Default;
        public void SetCurrentResolutionType(FailureResolutionType type)
        {
            if (!HasResolutionOfType(type)) throw new ArgumentException("The failure has no resolution of that type.");
        }
    }

    /// <summary>The failures of the transaction being committed; what is left of them decides whether it commits.</summary>
    public class FailuresAccessor
    {
        private readonly Document document;
        private readonly string transactionName;
        private readonly List<FailureMessageAccessor> messages;

        internal FailuresAccessor(Document document, IEnumerable<FailureMessage> messages, string transactionName)
        {
            this.document = document;
            this.transactionName = transactionName;
            this.messages = messages.Select(m => new FailureMessageAccessor(m)).ToList();
        }

        public Document GetDocument() => document;
        public string GetTransactionName() => transactionName;
        public IList<FailureMessageAccessor> GetFailureMessages() => messages.ToList();
        public IList<FailureMessageAccessor> GetFailureMessages(FailureSeverity severity) => messages.Where(m => m.GetSeverity() == severity).ToList();
        public FailureSeverity GetSeverity() => messages.Select(m => m.GetSeverity()).DefaultIfEmpty(FailureSeverity.None).Max();

        public void DeleteWarning(FailureMessageAccessor failure)
        {
            if (failure.GetSeverity() != FailureSeverity.Warning) throw new ArgumentException("Only warnings can be deleted.");
            messages.Remove(failure);
        }

        public void DeleteAllWarnings() => messages.RemoveAll(m => m.GetSeverity() == FailureSeverity.Warning);

        /// <summary>Resolves an error by deleting the elements it names (those still in the document).</summary>
        public void ResolveFailure(FailureMessageAccessor failure)
        {
            if (!failure.HasResolutions()) throw new ArgumentException("The failure has no resolution.");
            var ids = failure.GetFailingElementIds().Where(id => document.GetElement(id) != null).ToList();
            if (ids.Count > 0) document.Delete(ids);
            messages.Remove(failure);
        }

        /// <summary>
        /// Runs the preprocessor and the application's FailuresProcessing handlers over the transaction's failures.
        /// False means roll back: a handler asked for it, or an error is left. Warnings left are kept by the document.
        /// </summary>
        internal static bool Process(Document document, List<FailureMessage> pending, FailureHandlingOptions options, string transactionName)
        {
            if (pending.Count == 0) return true;
            var accessor = new FailuresAccessor(document, pending, transactionName);
            pending.Clear();
            var result = options.GetFailuresPreprocessor()?.PreprocessFailures(accessor) ?? FailureProcessingResult.Continue;
            if (result != FailureProcessingResult.ProceedWithRollBack)
            {
                var args = new FailuresProcessingEventArgs(accessor);
                document.Application?.OnFailuresProcessing(args);
                result = args.GetProcessingResult();
            }
            if (result == FailureProcessingResult.ProceedWithRollBack || accessor.GetSeverity() >= FailureSeverity.Error) return false;
            document.Warnings.AddRange(accessor.messages.Select(m => m.Message));
            return true;
        }
    }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    public class FailureHandlingOptions
    {
        private IFailuresPreprocessor preprocessor;

        public IFailuresPreprocessor GetFailuresPreprocessor() => preprocessor;
        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor failuresPreprocessor) { preprocessor = failuresPreprocessor; return this; }
    }
}
