using Client.Common.ViewModel;
using System;

namespace Client.Common.Base
{
    public static class MessageReceiver
    {
        /// <summary>
        /// Calls action with the message data of every message sent under key, until the view
        /// model's subscriptions end (UnLoadedAction).
        /// </summary>
        public static void MessageReceive(ViewModelBase owner, string key, Action<dynamic> action)
        {
            MessageEventExtessions.Register(
                EventAggregatorHelper.EventAggregator.GetEvent<MessageEvent>().Subscribe(key, arg => action(arg.MessageData), true),
                ref owner.SubscriptionTokens);
        }
    }
}
