using System.Diagnostics;

namespace App.TypeCallbacks
{
	/// <summary>
	/// Opens a link with the program the system has for it, such as the browser for a web address.
	/// </summary>
	public static class LinkOpener
	{
		public static void Open(string url)
		{
			Process.Start(new ProcessStartInfo(url) { UseShellExecute = true })?.Dispose();
		}
	}
}
