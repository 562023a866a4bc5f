/*
 * Stand-in for Prism's notifications (Prism is not served by any registry): what an interaction
 * request carries to the popup, and, for a confirmation, the user's answer.
 */
namespace Prism.Interactivity.InteractionRequest
{
    public interface INotification
    {
        string Title { get; set; }

        object Content { get; set; }
    }

    public class Notification : INotification
    {
        public string Title { get; set; }

        public object Content { get; set; }
    }

    public interface IConfirmation : INotification
    {
        bool Confirmed { get; set; }
    }

    public class Confirmation : Notification, IConfirmation
    {
        public bool Confirmed { get; set; }
    }
}
