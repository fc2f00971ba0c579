/*
 * Implements the message service by passing each call straight to WPF's MessageBox and returning
 * its result.
 */
using Models;
using System.Windows;

namespace Services
{
  public class MessageBoxService : IMessageService
  {
    public MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
    {
      return MessageBox.Show(messageBoxText, caption, button, icon);
    }
  }
}
