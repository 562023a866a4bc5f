/*
 * Stand-in for Prism's event aggregator (Prism is not served by any registry): one event object
 * per event type, shared by publishers and subscribers.
 */
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (events)
            {
                if (!events.TryGetValue(typeof(TEventType), out var found))
                    events[typeof(TEventType)] = found = new TEventType();
                return (TEventType)found;
            }
        }
    }
}
