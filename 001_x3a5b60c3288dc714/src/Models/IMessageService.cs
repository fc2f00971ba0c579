/*
 * Contract that shows a message with a caption, buttons and icon, and returns the MessageBoxResult
 * chosen.
 */
using System.Windows;

namespace Models
{
    public interface IMessageService
    {
        MessageBoxResult Show(string message, string caption, MessageBoxButton buttons, MessageBoxImage icon);
    }
}
