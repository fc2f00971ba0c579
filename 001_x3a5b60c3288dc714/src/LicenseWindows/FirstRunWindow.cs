using App.TypeCallbacks;
using GardaTra.Components;
using Licensing;

namespace LicenseWindows
{
    /// <summary>
    /// The licence window for a first run: the status window with the FirstRun state.
    /// </summary>
    public class FirstRunWindow : LicenseStatusWindow
    {
        public FirstRunWindow(LicenseManager manager, LicenseService storage, LicenseChecker checker)
            : base(LicCheckResult.FirstRun, manager, storage, checker)
        {
        }
    }
}
