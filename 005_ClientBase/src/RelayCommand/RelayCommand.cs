using System;

namespace Client.Base.RelayCommand
{
    /// <summary>The converter tools' command: the view models' command under this namespace.</summary>
    public class RelayCommand : Client.Common.ViewModel.RelayCommand
    {
        public RelayCommand(Action execute, Func<bool> canExecute = null) : base(execute, canExecute)
        {
        }

        public RelayCommand(Action<object> execute, Func<object, bool> canExecute = null) : base(execute, canExecute)
        {
        }
    }
}
