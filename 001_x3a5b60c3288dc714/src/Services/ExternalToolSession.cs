/*
 * Wraps one tool window tied to a license operation and turns its answers into a sticky cancel
 * state. Open creates the window and marks the operation running; each Ask overload forwards to
 * the window until one answer is Cancel, after which every Ask returns Cancel without reaching the
 * window. Finish or Release then writes Canceled or Normal to the operation's CheckMode, and
 * Release also closes and drops the window.
 */
using App.TypeCallbacks;
using GardaTra.DataModels;
using LicenseWindows;
using Licensing;

namespace Services
{
  public class ExternalToolSession
  {
    const string NO_BUTTON_TEXT = "";
    ToolWindow? _toolWindow;
    LicenseManager? _rvuOperation;
    nint _windowHandle;
    bool _cancelRequested = false;

    internal ExternalToolSession(nint windowHandle)
    {
      _windowHandle = windowHandle;
    }

    public void Open(LicenseManager operation, string imageFileName, int numButtons,
      string rvuButtonText = NO_BUTTON_TEXT, string? overrideHelpUrl = null, string? overrideHelpTopic = null)
    {
      _toolWindow = ToolWindow.Create(operation, imageFileName, numButtons,
          rvuButtonText, _windowHandle, overrideHelpUrl, overrideHelpTopic);
      _rvuOperation = operation;
      // The operation is marked running while the window is open; Finish or Release sets normal or
      // canceled. The cancel flag is cleared here, so the session can be opened again.
      _rvuOperation.CheckMode = LicenseMode.Running;
      _cancelRequested = false;
    }

    public OperationResult Ask(string? rvuButtonText = null)
    {
      // Undefined means Open has not run or Release has cleared the window.
      if (_toolWindow == null)
        return OperationResult.Undefined;
      if (_cancelRequested)
        return OperationResult.Cancel;

      OperationResult result = _toolWindow.Ask(rvuButtonText);
      // Reached only while the flag is false, so this sets it exactly when the window answers
      // Cancel.
      _cancelRequested = result == OperationResult.Cancel;
      return result;
    }

    public OperationResult Ask(double progress, double total, string? rvuButtonText = null)
    {
      if (_toolWindow == null)
        return OperationResult.Undefined;
      if (_cancelRequested)
        return OperationResult.Cancel;

      OperationResult result = _toolWindow.Ask(progress, total, rvuButtonText);
      _cancelRequested = result == OperationResult.Cancel;
      return result;
    }

    public OperationResult Ask(int index, string text, string rvuButtonText)
    {
      if (_toolWindow == null)
        return OperationResult.Undefined;
      if (_cancelRequested)
        return OperationResult.Cancel;

      OperationResult result = _toolWindow.Ask(index, text, rvuButtonText);
      _cancelRequested = result == OperationResult.Cancel;
      return result;
    }

    public void Finish()
    {
      // Finish keeps the window reference, so later Ask calls still reach the completed window
      // until Release.
      if (_toolWindow != null)
        _toolWindow.CompleteInputWindow();

      UpdateRvuOperationProgressEvent();
    }

    public void Release()
    {
      if (_toolWindow != null)
      {
        _toolWindow.CloseInputWindow();
        _toolWindow = null;
      }

      UpdateRvuOperationProgressEvent();
    }

    public bool WasCancelled()
    { return _cancelRequested; }

    /// <summary>
    /// Does nothing when Open never ran; otherwise the status follows only the latest cancel flag.
    /// </summary>
    private void UpdateRvuOperationProgressEvent()
    {
      if (_rvuOperation != null)
        _rvuOperation.CheckMode = _cancelRequested ? LicenseMode.Canceled : LicenseMode.Normal;
    }
  }
}
