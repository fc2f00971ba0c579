/*
 * Attaches a Win32 console to the process, rewires Console output, error and input to it and
 * writes one message; HideConsole detaches it again.
 */
using System;
using System.IO;

namespace RvCameraPlanner.Views
{
    public class ConsoleHost
    {
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern bool AllocConsole();

		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern bool FreeConsole();

		public static void ShowConsole()
		{
			AllocConsole();
			// AutoFlush makes each write show in the console at once instead of waiting in the
			// writer's buffer.
			Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
			Console.SetError(new StreamWriter(Console.OpenStandardError()) { AutoFlush = true });
			Console.SetIn(new StreamReader(Console.OpenStandardInput()));
			Console.WriteLine(Resources.StringPool.GetString101());
		}
		public static void HideConsole()
		{
			FreeConsole();
		}
	}
}
