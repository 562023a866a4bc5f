/*
 * The command with a typed parameter.
 */
using System;
using System.Windows.Input;

namespace Client.Common.ViewModel
{
    /// <summary>
    /// Wraps a typed action and an optional condition as an ICommand; both receive the object
    /// parameter cast to T, and requery comes from WPF's CommandManager.
    /// </summary>
    public class RelayCommand<T> : ICommand
    {
        readonly Action<T> execute;
        readonly Func<T, bool> canExecute;

        public RelayCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter) => canExecute == null || canExecute(Cast(parameter));

        public void Execute(object parameter) => execute(Cast(parameter));

        /// <summary>
        /// Null becomes default(T), e.g. 0 for RelayCommand&lt;int&gt;; a non-null value that is
        /// not a T, such as the string "3", throws InvalidCastException.
        /// </summary>
        static T Cast(object parameter) => parameter == null ? default(T) : (T)parameter;
    }
}
