namespace RvDeepClean_Main.Models
{
    using System;
    using System.Windows;

    /// <summary>
    /// Keeps a window whose saved position was restored on the screen.
    /// </summary>
    public class WindowPositionService
    {
        private readonly Window window;

        public WindowPositionService(Window window)
        {
            this.window = window;
        }

        /// <summary>
        /// Moves the window back inside the desktop where its position left it partly outside.
        /// </summary>
        public void KeepOnScreen()
        {
            window.Left = Math.Max(SystemParameters.VirtualScreenLeft, Math.Min(window.Left, SystemParameters.VirtualScreenLeft + SystemParameters.VirtualScreenWidth - window.ActualWidth));
            window.Top = Math.Max(SystemParameters.VirtualScreenTop, Math.Min(window.Top, SystemParameters.VirtualScreenTop + SystemParameters.VirtualScreenHeight - window.ActualHeight));
        }
    }
}
