using Prism.Events;
using System;

namespace Client.Common.Base
{
    /// <summary>The one event that carries every message; a subscriber receives the messages of its key.</summary>
    public class MessageEvent : PubSubEvent<MessageEventArg>
    {
        public SubscriptionToken Subscribe(string key, Action<MessageEventArg> action, bool keepSubscriberReferenceAlive)
        {
            return Subscribe(action, keepSubscriberReferenceAlive, arg => arg.Key == key);
        }
    }
}
