using System;
using System.Windows;

namespace RvCameraPlanner.WPF.Views
{
    /// <summary>
    /// Keeps where each window was, by the window's id, in the licence manager's window tokens.
    /// </summary>
    public class WindowStateHelper
    {
        public void LoadWindowPosition(Window window, Guid windowId) => App.Session.RestoreWindowTokenById(window, windowId);

        public void SaveCurrentPos(Window window, Guid windowId) => App.Session.SaveWindowTokenById(window, windowId);
    }
}
