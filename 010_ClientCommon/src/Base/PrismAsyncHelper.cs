using System;
using System.Threading.Tasks;
using System.Windows;

namespace Client.Common.Base
{
    public static class PrismAsyncHelper
    {
        /// <summary>Runs action on the UI thread after the given seconds.</summary>
        public static async void DelayAction(Action action, double seconds)
        {
            await Task.Delay(TimeSpan.FromSeconds(seconds));
            Application.Current.Dispatcher.Invoke(action);
        }
    }
}
