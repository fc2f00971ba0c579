using LicenseWindows;
using Licensing;

namespace Services
{
  /// <summary>
  /// Shows and hides a busy window owned by the operation's owner handle.
  /// </summary>
  public class ProgressReporter
  {
    BusyWindow _busyWindow = null;

    public void Show(LicenseManager operation, string message = "Initializing")
    {
      _busyWindow = BusyWindow.Create(message, operation.OwnerHandle);
    }

    public void Hide()
    {
      if (_busyWindow != null)
      {
        _busyWindow.CloseInputWindow();
        _busyWindow = null;
      }
    }
  }
}
