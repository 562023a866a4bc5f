using System;

namespace Client.Base.RelayCommand
{
    /// <summary>The converter tools' command with a typed parameter.</summary>
    public class RelayCommand<T> : Client.Common.ViewModel.RelayCommand<T>
    {
        public RelayCommand(Action<T> execute, Func<T, bool> canExecute = null) : base(execute, canExecute)
        {
        }
    }
}
