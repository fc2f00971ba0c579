namespace GardaTra.Dialog
{
    using System;
    using App.TypeCallbacks;

    public static class WindowStateSaver
    {
        /// <summary>
        /// Gives the focus back to the window, when the handle names one.
        /// </summary>
        public static void SetForegroundWindow(IntPtr handle) => ShutdownHelper.RestoreOwner(handle);
    }
}
