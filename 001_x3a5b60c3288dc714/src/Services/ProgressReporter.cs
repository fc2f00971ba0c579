using LicenseWindows;
using Licensing;

namespace Services
{
  /// <summary>
  /// Shows and hides a progress window owned by the operation's owner handle.
  /// </summary>
  public class ProgressReporter
  {
    BusyWindow _rvuWindow = null;

    public void Show(LicenseManager operation, string message = "Initializing")
    {
      _rvuWindow = BusyWindow.Create(message, operation.OwnerHandle);
    }

    public void Hide()
    {
      if (_rvuWindow != null)
      {
        _rvuWindow.CloseInputWindow();
        _rvuWindow = null;
      }
    }
  }
}
