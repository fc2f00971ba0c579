using System;

namespace LicenseWindows
{
    /// <summary>
    /// A progress window with one bar for a run counted in steps: the steps drive the main bar.
    /// </summary>
    public class ToolWorker
    {
        private readonly ProgressWindow window;

        public ToolWorker(ProgressWindow window)
        {
            this.window = window;
        }

        public bool CancelRequested => window.ViewModel.CancelRequested;

        public void UpdateProgress(string stepDescription, int curStep, int totalSteps)
        {
            window.UpdateProgress(stepDescription, 0, 0, totalSteps, curStep);
        }

        public void ShowToggleLabel()
        {
            window.ShowToggleLabel();
        }

        public void StopAndClose(IntPtr handle)
        {
            window.StopAndClose(handle);
        }
    }
}
