/*
 * Stand-in for Prism's PubSubEvent (Prism is not served by any registry): subscribers are called
 * on the publisher's thread, in subscription order, when their filter accepts the payload. A
 * subscriber that isn't kept alive is held weakly and dropped once it has been collected.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prism.Events
{
    public abstract class EventBase
    {
        internal readonly List<ISubscription> Subscriptions = new List<ISubscription>();

        internal interface ISubscription
        {
            SubscriptionToken Token { get; }
            /// <summary>The call to make for the payload, or null when the subscriber is gone or filters it out.</summary>
            Action<object> GetAction(object payload, out bool alive);
        }

        public void Unsubscribe(SubscriptionToken token)
        {
            lock (Subscriptions)
                Subscriptions.RemoveAll(s => s.Token == token);
        }

        public bool Contains(SubscriptionToken token)
        {
            lock (Subscriptions)
                return Subscriptions.Any(s => s.Token == token);
        }

        internal SubscriptionToken InternalSubscribe(ISubscription subscription)
        {
            lock (Subscriptions)
                Subscriptions.Add(subscription);
            return subscription.Token;
        }

        internal void InternalPublish(object payload)
        {
            var actions = new List<Action<object>>();
            lock (Subscriptions)
            {
                foreach (var subscription in Subscriptions.ToList())
                {
                    var action = subscription.GetAction(payload, out var alive);
                    if (!alive)
                        Subscriptions.Remove(subscription);
                    else if (action != null)
                        actions.Add(action);
                }
            }
            foreach (var action in actions)
                action(payload);
        }
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        /// <summary>
        /// Prism also takes a ThreadOption to run the subscriber on the UI or a background thread;
        /// here every subscriber runs on the publisher's thread.
        /// </summary>
        public SubscriptionToken Subscribe(Action<TPayload> action, bool keepSubscriberReferenceAlive = false, Predicate<TPayload> filter = null)
        {
            var token = new SubscriptionToken(Unsubscribe);
            return InternalSubscribe(new Subscription(token, action, keepSubscriberReferenceAlive, filter));
        }

        public virtual void Publish(TPayload payload)
        {
            InternalPublish(payload);
        }

        class Subscription : ISubscription
        {
            readonly Action<TPayload> strong;
            readonly WeakReference target;
            readonly System.Reflection.MethodInfo method;
            readonly Predicate<TPayload> filter;

            public Subscription(SubscriptionToken token, Action<TPayload> action, bool keepAlive, Predicate<TPayload> filter)
            {
                Token = token;
                // The filter is held strongly even for a weak subscription, whereas Prism holds it
                // weakly too unless told to keep it alive.
                this.filter = filter;
                if (keepAlive || action.Target == null)
                    strong = action;
                else
                {
                    target = new WeakReference(action.Target);
                    method = action.Method;
                }
            }

            public SubscriptionToken Token { get; }

            public Action<object> GetAction(object payload, out bool alive)
            {
                var action = strong;
                if (action == null)
                {
                    var owner = target.Target;
                    if (owner == null)
                    {
                        alive = false;
                        return null;
                    }
                    action = (Action<TPayload>)Delegate.CreateDelegate(typeof(Action<TPayload>), owner, method);
                }
                alive = true;
                if (filter != null && !filter((TPayload)payload))
                    return null;
                return p => action((TPayload)p);
            }
        }
    }
}
