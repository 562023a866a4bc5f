using Prism.Events;
using System.Collections.Generic;

namespace Client.Common.Base
{
    public static class MessageEventExtessions
    {
        /// <summary>Keeps the subscription in the owner's list so that it ends with the owner.</summary>
        public static void Register(SubscriptionToken token, ref List<SubscriptionToken> tokens)
        {
            (tokens ?? (tokens = new List<SubscriptionToken>())).Add(token);
        }
    }
}
