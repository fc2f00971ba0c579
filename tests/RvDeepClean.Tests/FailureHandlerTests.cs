using System.IO;
using Autodesk.Revit.DB;
using GardaTra.Services.RevitFailures;
using Xunit;

namespace RvDeepClean.Tests
{
    public class FailureHandlerTests
    {
        private readonly Document doc = new Document { Application = new Autodesk.Revit.ApplicationServices.Application() };

        private TransactionStatus Commit(FailureHandler handler, FailureSeverity severity, Element failing)
        {
            // The handler is attached for this one commit and then detached, so no handler from an
            // earlier call runs on a later transaction.
            doc.Application.FailuresProcessing += handler.OnFailureProcessing;
            using (var t = new Transaction(doc, "purge"))
            {
                t.Start();
                doc.PostFailure(new FailureMessage(severity, "failure").SetFailingElements(new[] { failing.Id }));
                var status = t.Commit();
                doc.Application.FailuresProcessing -= handler.OnFailureProcessing;
                return status;
            }
        }

        [Fact]
        public void Warnings_AreDeletedOnlyWhenDismissed()
        {
            var wall = doc.Add(new Element());

            Assert.Equal(TransactionStatus.Committed, Commit(new FailureHandler(false, true, 10, true), FailureSeverity.Warning, wall));
            // The warning from this first commit stays in the document.
            Assert.Single(doc.GetWarnings());
            var dismissing = new FailureHandler(true, false, 10, false);
            Assert.Equal(TransactionStatus.Committed, Commit(dismissing, FailureSeverity.Warning, wall));
            // Still one warning: the second was dismissed and only the first remains.
            Assert.Single(doc.GetWarnings());
            Assert.False(dismissing.IsFail);
            // Dismissing a warning never deletes the failing element.
            Assert.NotNull(doc.GetElement(wall.Id));
        }

        [Fact]
        public void Errors_AreResolvedByDeletionWhenAllowed_RolledBackWhenNot_AndLeftToRevitWhenNotDismissed()
        {
            var first = doc.Add(new Element());
            var second = doc.Add(new Element());

            var keepingErrors = new FailureHandler(true, false, 10, true);
            Assert.Equal(TransactionStatus.RolledBack, Commit(keepingErrors, FailureSeverity.Error, first));
            Assert.True(keepingErrors.IsFail);
            // The error is left to Revit here, and Revit rolls the transaction back, so the
            // element survives.
            Assert.Equal(TransactionStatus.RolledBack, Commit(new FailureHandler(true, true, 10, false), FailureSeverity.Error, first));
            Assert.NotNull(doc.GetElement(first.Id));

            Assert.Equal(TransactionStatus.Committed, Commit(new FailureHandler(true, true, 10, true), FailureSeverity.Error, first));
            // Deletion removes only the failing element.
            Assert.Null(doc.GetElement(first.Id));
            Assert.NotNull(doc.GetElement(second.Id));
        }

        [Fact]
        public void PastMaxErrorCount_EveryTransactionWithAnErrorIsRolledBack_AndTheLogKeepsAll()
        {
            var first = doc.Add(new Element());
            var second = doc.Add(new Element());
            // With a limit of 1, the first error is resolved by deletion and every later one rolls
            // back.
            var handler = new FailureHandler(true, true, 1, true) { LogPath = Path.GetTempFileName() };

            Assert.Equal(TransactionStatus.Committed, Commit(handler, FailureSeverity.Error, first));
            Assert.Equal(TransactionStatus.RolledBack, Commit(handler, FailureSeverity.Error, second));
            Assert.NotNull(doc.GetElement(second.Id));

            handler.Error("Process Canceled", null, false);
            handler.LogFailures();
            string[] lines = File.ReadAllLines(handler.LogPath);
            // The file is deleted before the asserts so that a failing assert cannot leave it
            // behind.
            File.Delete(handler.LogPath);
            // The log holds one line per error from the two commits, followed by the cancel entry.
            Assert.Equal(3, lines.Length);
            Assert.EndsWith("Process Canceled", lines[2]);
        }
    }
}
