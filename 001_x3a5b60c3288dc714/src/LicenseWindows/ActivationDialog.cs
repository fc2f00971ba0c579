using System.Windows.Controls;
using Licensing;
using ViewModelInfrastructure;

namespace LicenseWindows
{
    /// <summary>
    /// The abort button of a running operation and the state it drives. Its command,
    /// ToggleStateCommand, works on LicenseManager.ActiveDialog: pressed, the button's text
    /// changes and AbortRequested is set for the work to poll; once the button reads CLOSE,
    /// pressing it does nothing more.
    /// </summary>
    public class ActivationDialog
    {
        public Button RvuButtons;
        public string CLOSE;
        public bool AbortRequested;

        public ActivationDialog(LicenseManager manager, string buttonText, string closeText)
        {
            RvuButtons = new Button { Content = buttonText ?? string.Empty, Command = new ToggleStateCommand() };
            CLOSE = closeText;
        }
    }
}
