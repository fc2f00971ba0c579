/*
 * Backs a progress window: log messages, a lazily created abort command and visibility for two
 * optional buttons chosen by whether a path was given. The abort command acts on the license
 * manager's active dialog, not on this view model.
 */
using Licensing;
using Resources;
using GardaTra.DataModels;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using ViewModelInfrastructure;

namespace GardaTra.ViewModels
{
  public class ProgressViewModel : NotifyPropertyBase
  {
    ObservableCollection<LogEntry> _logCollection;
    public ObservableCollection<LogEntry> LogCollection
    {
      get
      {
        return _logCollection;
      }
      set
      {
        // Only a different collection instance raises PropertyChanged.
        if (value != _logCollection)
        {
          _logCollection = value;
          OnPropertyChanged();
        }
      }
    }


    private ICommand mAbortCommand;

    public ICommand AbortCommand
    {
      get
      {
        if (mAbortCommand == null)
          mAbortCommand = new ToggleStateCommand();
        return mAbortCommand;
      }
      set
      {
        mAbortCommand = value;
      }
    }

    public Visibility OutputFolderButtonVisibility { get; set; }

    public Visibility ViewLogFileButtonVisibility { get; set; }

    public bool IsClosed { get; set; }

    public bool CancelRequested { get; set; }

    /// <summary>
    /// Relies on the constructor having created LogCollection.
    /// </summary>
    public void AddMessage(string message) => LogCollection.Add(new LogEntry { Message = message });

    public ProgressViewModel(string outputFolderPath = null, string logFilePath = null)
    {
      LogCollection = new ObservableCollection<LogEntry>();
      // Only nullness matters; the paths are not stored.
      OutputFolderButtonVisibility = outputFolderPath != null ? Visibility.Visible : Visibility.Collapsed;
      ViewLogFileButtonVisibility = logFilePath != null ? Visibility.Visible : Visibility.Collapsed;
    }
  }
}

namespace ViewModelInfrastructure
{
  internal partial class ToggleStateCommand : ICommand
  {
    #region ICommand Members
    public bool CanExecute(object parameter)
    {
      return true;
    }

    /// <summary>
    /// Empty accessors drop handlers, so the command never asks to be re-queried; CanExecute is
    /// always true anyway.
    /// </summary>
    public event System.EventHandler CanExecuteChanged { add { } remove { } }

    public void Execute(object parameter)
    {
      string buttonContent = LicenseManager.ActiveDialog.RvuButtons.Content.ToString();
      // Once the button reads as the close text, clicks do nothing; otherwise the label is
      // replaced and the dialog's abort flag set.
      if (buttonContent == LicenseManager.ActiveDialog.CLOSE)
        return;
      else
      {
        LicenseManager.ActiveDialog.RvuButtons.Content = StringCache.GetText108();
        LicenseManager.ActiveDialog.AbortRequested = true;
      }
    }
    #endregion
  }

}
