/*
 * Gives the process a new Windows console and rebinds Console output, error and input to its
 * standard streams before printing one cached line; DetachConsole frees it.
 */
using Resources;
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace ConsoleInterop
{
  public class ConsoleHelper
  {
    [DllImport("kernel32.dll", EntryPoint = "AllocConsole")]
    private static extern bool AllocConsole();

    [DllImport("kernel32.dll", EntryPoint = "FreeConsole")]
    private static extern bool FreeConsole();

    public static void CreateConsole()
    {
      AllocConsole();
      // AutoFlush shows each write at once instead of holding it in the writer's buffer.
      Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
      Console.SetError(new StreamWriter(Console.OpenStandardError()) { AutoFlush = true });
      Console.SetIn(new StreamReader(Console.OpenStandardInput()));
      Console.WriteLine(StringCache.GetText111());
    }

    public static void DetachConsole()
    {
      FreeConsole();
    }
  }
}
