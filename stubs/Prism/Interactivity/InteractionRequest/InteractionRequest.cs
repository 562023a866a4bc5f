/*
 * Stand-in for Prism's InteractionRequest (Prism is not served by any registry): a view model asks
 * its view for an interaction (a popup) by raising a request with a notification; whoever handles
 * Raised shows it and calls Callback when the interaction ends, which hands the notification back.
 */
using System;

namespace Prism.Interactivity.InteractionRequest
{
    public interface IInteractionRequest
    {
        event EventHandler<InteractionRequestedEventArgs> Raised;
    }

    public class InteractionRequest<T> : IInteractionRequest
        where T : INotification
    {
        public event EventHandler<InteractionRequestedEventArgs> Raised;

        public void Raise(T context)
        {
            Raise(context, c => { });
        }

        /// <summary>Raises the request; callback gets the notification back when the interaction ends.</summary>
        public void Raise(T context, Action<T> callback)
        {
            Raised?.Invoke(this, new InteractionRequestedEventArgs(context, () => callback?.Invoke(context)));
        }
    }

    public class InteractionRequestedEventArgs : EventArgs
    {
        public InteractionRequestedEventArgs(INotification context, Action callback)
        {
            Context = context;
            Callback = callback;
        }

        public INotification Context { get; private set; }

        public Action Callback { get; private set; }
    }
}
