/*
 * Base of the bindable models: property change notification by name.
 */
using Lib.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Client.Base.ModelBase
{
    public class ModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Sets the field and raises PropertyChanged only when the value changes.</summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Runs the work under a name for the log: completed runs after it, a failure is logged and
        /// handed to error (which may throw it on).
        /// </summary>
        public void Execute(Action action, string name, Action completed = null, Action<Exception> error = null, bool isLog = true)
        {
            Execute(() => { action(); return Task.CompletedTask; }, name, completed, error, isLog);
        }

        public async void Execute(Func<Task> action, string name, Action completed = null, Action<Exception> error = null, bool isLog = true)
        {
            try
            {
                if (isLog)
                    Log.Info($"{GetType().Name} -> {name}");
                await action();
            }
            catch (Exception ex)
            {
                Log.Error($"{GetType().Name} -> {name} failed", ex);
                error?.Invoke(ex);
                return;
            }
            completed?.Invoke();
        }
    }
}
