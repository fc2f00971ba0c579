/*
 * Base for bindable objects: OnPropertyChanged raises PropertyChanged, defaulting the name to the
 * calling member, and does nothing without subscribers.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ViewModelInfrastructure
{
  public class NotifyPropertyBase : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
