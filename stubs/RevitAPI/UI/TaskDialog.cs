// Stand-in for Revit's TaskDialog and TaskDialogResult: answers come from the host's DialogBoxShowing handlers or from a queue the host or a test fills.
using System.Collections.Generic;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    public enum TaskDialogResult
    {
        Ok = 1,
        Close = 8,
    }

    public class TaskDialog
    {
        /// <summary>The answers the user gives to the dialogs to come, oldest first.</summary>
        public static Queue<TaskDialogResult> Answers { get; } = new Queue<TaskDialogResult>();
        /// <summary>Every dialog shown, as title and text.</summary>
        public static List<(string Title, string Text)> Shown { get; } = new List<(string Title, string Text)>();

        /// <summary>
        /// The host's UI application (ExternalEvent.HostApplication) may answer through its DialogBoxShowing handlers; else the
        /// dialog shows and takes the next queued answer, or Close when none is queued.
        /// </summary>
        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            var args = new TaskDialogShowingEventArgs(mainInstruction);
            ExternalEvent.HostApplication?.OnDialogBoxShowing(args);
            if (args.OverriddenResult is int result) return (TaskDialogResult)result;
            Shown.Add((title, mainInstruction));
            return Answers.Count > 0 ? Answers.Dequeue() : TaskDialogResult.Close;
        }
    }
}
