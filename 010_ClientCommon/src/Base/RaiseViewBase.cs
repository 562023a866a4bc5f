/*
 * Asks the main view to show a view: the request's MessageTag names the view, Para what it opens
 * on; the callback gets the notification back when the view closes.
 */
using Prism.Interactivity.InteractionRequest;
using System;

namespace Client.Common.Base
{
    public static class RaiseViewBase
    {
        /// <summary>The request the main view handles.</summary>
        public static InteractionRequest<ICallBackNotification> Request { get; } = new InteractionRequest<ICallBackNotification>();

        public static void Show(string tag, string title, Action<ICallBackNotification> callback)
        {
            ShowWithPara(tag, title, null, callback);
        }

        public static void ShowWithPara(string tag, string title, object para, Action<ICallBackNotification> callback)
        {
            Request.Raise(new CallBackNotification { MessageTag = tag, Title = title, Para = para }, callback);
        }
    }
}
