/*
 * Runs modeless progress windows on their own STA threads while the caller keeps working. All
 * state is static, so every instance shares one tool window, one progress window, the counters and
 * the owner handle. Start opens a window only when neither kind is open and blocks until the start
 * event is set; Update and Advance push counters, pump the caller's dispatcher and report
 * cancellation; Stop closes and clears the window.
 */
using ConsoleInterop;
using LicenseWindows;
using Resources;
using System.Diagnostics;
using System.Threading;
using System.Windows.Threading;

namespace Services
{
  public partial class WorkerHost
  {
    static int _totalSteps;
    static int _curStep;
    static int _totalItems;
    static int _curItem;
    static string _stepDescription;
    static string _shownDescription;
    static ToolWorker _toolWorker;
    static ProgressWindow _rvuWindow;
    static EventWaitHandle _toolSyncEvent;
    static EventWaitHandle _progressSyncEvent;
    static nint _windowHandle;

    #region For ModelessProgressWindow()
    internal WorkerHost(nint windowHandle)
    {
      _windowHandle = windowHandle;
    }

    public void StartToolWorker(string message, int totalSteps)
    {
      // Only one window of either kind may exist; a second start is ignored, not queued.
      if (_toolWorker != null || _rvuWindow != null)
        return;

      _curStep = 0;
      _totalSteps = totalSteps;

      AutoResetEvent syncEvent = new AutoResetEvent(false);
      _toolSyncEvent = syncEvent;
      // The event is disposed when the wait returns, so it serves only this start handshake.
      using (syncEvent)
      {
        WorkerStartInfo startInfo = new WorkerStartInfo { Message = message, Steps = totalSteps, OwnerHandle = _windowHandle };

        Thread winThread = new Thread(ShowToolWorkerWindow);
        // WPF windows need an STA thread; as a background thread it will not keep the process
        // alive.
        winThread.SetApartmentState(ApartmentState.STA);
        winThread.IsBackground = true;
        winThread.Start(startInfo);
        _toolSyncEvent.WaitOne();
      }
    }

    public bool UpdateTool(string stepDescription, int curStep, int totalSteps)
    {
      if (_toolWorker == null)
        return false;

      _totalSteps = totalSteps;
      _curStep = curStep;
      _stepDescription = stepDescription;
      _toolWorker.UpdateProgress(stepDescription, _curStep, _totalSteps);
      return WaitForToolInput();
    }

    public void StopTool()
    {
      if (_toolWorker != null)
      {
        _toolWorker.StopAndClose(_windowHandle);
        _toolWorker = null;
      }
    }

    public void StartProgressWorker(string message, int totalSteps, int totalItems)
    {
      if (_toolWorker != null || _rvuWindow != null)
        return;

      _curStep = 0;
      _totalSteps = totalSteps;
      _curItem = 0;
      _totalItems = totalItems;

      AutoResetEvent syncEvent = new AutoResetEvent(false);
      _progressSyncEvent = syncEvent;
      using (syncEvent)
      {
        WorkerStartInfo startInfo = new WorkerStartInfo { Message = message, Steps = totalSteps, Items = totalItems, OwnerHandle = _windowHandle };

        Thread winThread = new Thread(ShowProgressWindow);
        winThread.SetApartmentState(ApartmentState.STA);
        winThread.IsBackground = true;
        winThread.Start(startInfo);
        _progressSyncEvent.WaitOne();
      }
    }

    public bool AdvanceProgress()
    {
      Debug.WriteLine(StringCache.GetText110());
      if (_rvuWindow == null)
        return false;

      _curItem++;
      // Reuses the last stored step description and step counts; only the item count moves.
      _rvuWindow.UpdateProgress(_stepDescription, _totalItems, _curItem, _totalSteps, _curStep);
      return WaitForUserInput();
    }

    public bool UpdateProgress(string stepDescription, int curStep, int totalSteps, bool displayStepDescription = true)
    {
      if (_rvuWindow == null)
        return false;

      // Small jobs redraw every step, larger ones only at multiples of one percent: for 1000 steps
      // the interval is 10, so step 250 redraws and 255 is skipped. From 300 steps the divisor is
      // at least 3, so the modulo never divides by zero.
      if (totalSteps < 300 || curStep % (totalSteps / 100) == 0)
      {
        _totalSteps = totalSteps;
        _curStep = curStep;
        _stepDescription = stepDescription;
        _rvuWindow.UpdateProgress(_stepDescription, _totalItems, _curItem, _totalSteps, _curStep);
      }

      // The label is refreshed even when the counters were throttled.
      if (displayStepDescription)
        SetLabel(stepDescription);

      return WaitForUserInput();
    }

    public void SetLabel(string stepDescription)
    {
      if (_rvuWindow == null || stepDescription == _shownDescription)
        return;

      _rvuWindow.UpdateStatus(stepDescription);
    }

    public void RequestRedraw()
    {
      if (_rvuWindow != null)
      {
        _rvuWindow.ShowCompletion();
      }

    }

    public void StopProgress()
    {
      if (_rvuWindow != null)
      {
        // Clearing the field lets a later start call open a new window.
        _rvuWindow.StopAndClose(_windowHandle);
        _rvuWindow = null;
      }
    }

    private bool WaitForToolInput()
    {
      PumpDispatcher();

      if (_toolWorker.CancelRequested)
      {
        _toolWorker.ShowToggleLabel();
        return true;
      }

      return false;
    }

    private bool WaitForUserInput()
    {
      PumpDispatcher();

      // True tells the caller to stop; ShowToggleLabel runs on every such call, not only the
      // first.
      if (_rvuWindow.ViewModel.CancelRequested)
      {
        _rvuWindow.ShowToggleLabel();
        return true;
      }

      return false;
    }

    private void PumpDispatcher()
    {
      DispatcherFrame frame = new DispatcherFrame();

      // Queues ExitFrame at Background priority, below input and rendering, then runs a nested
      // frame that handles everything queued ahead of it and ends when ExitFrame clears Continue.
      Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background,
                                               new DispatcherOperationCallback(ExitFrame),
                                               frame);
      Dispatcher.PushFrame(frame);
    }

    private object ExitFrame(object frame)
    {
      ((DispatcherFrame)frame).Continue = false;
      return null;
    }
    #endregion For ModelessProgressWindow()
  }
}
