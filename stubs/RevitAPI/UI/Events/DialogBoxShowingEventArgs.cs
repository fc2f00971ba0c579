// Stand-in for Revit's UI.Events.DialogBoxShowingEventArgs and TaskDialogShowingEventArgs: a dialog about to show, which a handler may answer.
using System;

namespace Autodesk.Revit.UI.Events
{
    public class DialogBoxShowingEventArgs : EventArgs
    {
        internal int? OverriddenResult { get; private set; }

        /// <summary>Answers the dialog with the result (a TaskDialogResult cast to int), so it does not show.</summary>
        public bool OverrideResult(int resultCode)
        {
            OverriddenResult = resultCode;
            return true;
        }
    }

    public class TaskDialogShowingEventArgs : DialogBoxShowingEventArgs
    {
        internal TaskDialogShowingEventArgs(string message) { Message = message; }

        public string Message { get; }
    }
}
