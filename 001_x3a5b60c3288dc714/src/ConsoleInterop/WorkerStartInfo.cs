/*
 * Carries the start parameters for a worker window thread: message, step and item counts, owner
 * handle, a start signal and an owner window.
 */
using System.Threading;
using System.Windows;

namespace ConsoleInterop
{
  public class WorkerStartInfo
  {
    internal string Message { get; set; } = null;

    internal int Steps { get; set; } = 0;

    internal int Items { get; set; } = 0;

    internal string Subtitle { get; set; } = null;

    internal nint OwnerHandle { get; set; } = 0;

    internal AutoResetEvent StartSignal { get; set; } = null;

    internal Window OwnerWindow { get; set; } = null;
  }
}
