using System.Threading;
using System.Windows.Interop;
using System.Windows.Threading;
using ConsoleInterop;
using LicenseWindows;

namespace Services
{
  public partial class WorkerHost
  {
    /// <summary>
    /// Window thread of StartToolWorker: the tool worker drives a progress window's main bar.
    /// </summary>
    private void ShowToolWorkerWindow(object startInfo)
    {
      RunWindow((WorkerStartInfo)startInfo, window => _toolWorker = new ToolWorker(window), _toolSyncEvent);
    }

    /// <summary>
    /// Window thread of StartProgressWorker.
    /// </summary>
    private void ShowProgressWindow(object startInfo)
    {
      RunWindow((WorkerStartInfo)startInfo, window => _rvuWindow = window, _progressSyncEvent);
    }

    /// <summary>
    /// Shows the window owned by the start handle, stores it, signals the waiting caller and pumps
    /// this thread's messages until the window closes.
    /// </summary>
    private static void RunWindow(WorkerStartInfo info, System.Action<ProgressWindow> store, EventWaitHandle shown)
    {
      SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(Dispatcher.CurrentDispatcher));
      ProgressWindow window = new ProgressWindow(info);
      window.Closed += (sender, args) => window.Dispatcher.BeginInvokeShutdown(DispatcherPriority.Background);
      new WindowInteropHelper(window) { Owner = info.OwnerHandle };
      window.Show();
      store(window);
      shown.Set();
      Dispatcher.Run();
    }
  }
}
