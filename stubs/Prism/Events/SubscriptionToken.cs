/*
 * Stand-in for Prism's SubscriptionToken (Prism is not served by any registry): disposing it ends
 * the subscription.
 */
using System;

namespace Prism.Events
{
    public class SubscriptionToken : IDisposable, IEquatable<SubscriptionToken>
    {
        readonly Guid token = Guid.NewGuid();
        Action<SubscriptionToken> unsubscribe;

        public SubscriptionToken(Action<SubscriptionToken> unsubscribeAction)
        {
            unsubscribe = unsubscribeAction;
        }

        public bool Equals(SubscriptionToken other) => other != null && token == other.token;

        public override bool Equals(object obj) => Equals(obj as SubscriptionToken);

        public override int GetHashCode() => token.GetHashCode();

        public void Dispose()
        {
            unsubscribe?.Invoke(this);
            unsubscribe = null;
        }
    }
}
