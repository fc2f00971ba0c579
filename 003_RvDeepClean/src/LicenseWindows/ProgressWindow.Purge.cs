namespace LicenseWindows
{
    /// <summary>
    /// What the purge asks of the progress window. The purge runs on Revit's thread and the window
    /// on its own, so each change is queued to the window's thread.
    /// </summary>
    public partial class ProgressWindow
    {
        /// <summary>
        /// Shows the status and step of the run on the main bar and adds the message to the list.
        /// </summary>
        public void Progress(string status, int step, string message, int totalSteps)
        {
            UpdateProgress(status, 0, 0, totalSteps, step);
            UpdateStatus(message);
        }

        /// <summary>
        /// True once the toggle has been pressed to stop the run.
        /// </summary>
        public bool IsCancelRequested() => ViewModel.CancelRequested;

        /// <summary>
        /// Shows that the run has stopped.
        /// </summary>
        public void StopMode() => ShowToggleLabel();

        /// <summary>
        /// Fills the bars and offers the Close button at the end of the run.
        /// </summary>
        public void ClearProgress() => ShowCompletion();
    }
}
