/*
 * Two ICommand implementations wrap delegates: one ignores its parameter, the other casts it to T
 * before calling its delegates. Both tie CanExecuteChanged to WPF's CommandManager so bound
 * controls re-query availability.
 */
using System;
using System.Windows.Input;
using Resources;

namespace RelayCommands
{
    public class RelayCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public RelayCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute ?? throw new System.ArgumentNullException(StringPool.GetString36());
            _canExecute = canExecute;
        }

        /// <summary>
        /// Handlers attach to the global RequerySuggested event, which WPF raises on input and
        /// focus changes, so no per-command handler list is kept.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // With no predicate the command is always available.
            return _canExecute?.Invoke() ?? true;
        }

        public void Execute(object parameter)
        {
            _execute();
        }

        public void RaiseCanExecuteChanged()
        {
            // Invalidates requery for every command, not only this one.
            CommandManager.InvalidateRequerySuggested();
        }
    }

    public class ParameterRelayCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public ParameterRelayCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute ?? throw new System.ArgumentNullException(StringPool.GetString36());
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            if (_canExecute == null) return true;
            // Unboxing null to a value-type T would throw, so a null parameter is refused for
            // value types; for reference types null passes through to the predicate.
            if (parameter == null && typeof(T).IsValueType) return false;
            return _canExecute((T)parameter);
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            CommandManager.InvalidateRequerySuggested();
        }
    }
}
