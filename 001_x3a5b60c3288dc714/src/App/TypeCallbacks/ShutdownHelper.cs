using System;
using System.Runtime.InteropServices;
using LicenseWindows;

namespace App.TypeCallbacks
{
	/// <summary>
	/// Gives the focus back to the owner window when a window or progress it owned ends.
	/// </summary>
	public static class ShutdownHelper
	{
		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		public static void RestoreOwner(nint owner)
		{
			if (WindowUtils.IsValidHandle(owner))
				SetForegroundWindow(owner);
		}

		/// <summary>
		/// The handle passed is the owner window's (WorkerHost and ToolWorker pass it), so ending
		/// the progress hands the focus back to that window.
		/// </summary>
		public static void CloseProcess(IntPtr handle)
		{
			RestoreOwner(handle);
		}
	}
}
