// Stand-in for Revit's failure handling: FailureMessage, FailuresAccessor, FailureMessageAccessor and the results.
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
    }

    public enum FailureProcessingResult
    {
        Continue,
        ProceedWithRollBack,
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
    }

    /// <summary>The failures of the transaction being committed; what is left of them decides whether it commits.</summary>
    public class FailuresAccessor
    {
        private readonly Document document;
        private readonly List<FailureMessageAccessor> messages;

        internal FailuresAccessor(Document document, IEnumerable<FailureMessage> messages)
        {
            this.document = document;
            this.messages = messages.Select(m => new FailureMessageAccessor(m)).ToList();
        }

        public IList<FailureMessageAccessor> GetFailureMessages() => messages.ToList();
        public FailureSeverity GetSeverity() => messages.Select(m => m.GetSeverity()).DefaultIfEmpty(FailureSeverity.None).Max();

        public void DeleteWarning(FailureMessageAccessor failure)
        {
            if (failure.GetSeverity() != FailureSeverity.Warning) throw new ArgumentException("Only warnings can be deleted.");
            messages.Remove(failure);
        }

        /// <summary>Resolves an error by deleting the elements it names (those still in the document).</summary>
        public void ResolveFailure(FailureMessageAccessor failure)
        {
            if (!failure.HasResolutions()) throw new ArgumentException("The failure has no resolution.");
            var ids = failure.GetFailingElementIds().Where(id => document.GetElement(id) != null).ToList();
            if (ids.Count > 0) document.Delete(ids);
            messages.Remove(failure);
        }

        /// <summary>
        /// Runs the application's FailuresProcessing handlers over the transaction's failures.
        /// False means roll back: a handler asked for it, or an error is left. Warnings left are kept by the document.
        /// </summary>
        internal static bool Process(Document document, List<FailureMessage> pending)
        {
            if (pending.Count == 0) return true;
            var accessor = new FailuresAccessor(document, pending);
            pending.Clear();
            var args = new FailuresProcessingEventArgs(accessor);
            document.Application?.OnFailuresProcessing(args);
            var result = args.GetProcessingResult();
            if (result == FailureProcessingResult.ProceedWithRollBack || accessor.GetSeverity() >= FailureSeverity.Error) return false;
            document.Warnings.AddRange(accessor.messages.Select(m => m.Message));
            return true;
        }
    }
}
