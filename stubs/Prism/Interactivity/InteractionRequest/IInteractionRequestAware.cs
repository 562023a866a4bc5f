/*
 * Stand-in for Prism's IInteractionRequestAware (Prism is not served by any registry): a popup's
 * view model that is handed the notification it shows and a FinishInteraction that closes it.
 */
using System;

namespace Prism.Interactivity.InteractionRequest
{
    public interface IInteractionRequestAware
    {
        INotification Notification { get; set; }

        Action FinishInteraction { get; set; }
    }
}
