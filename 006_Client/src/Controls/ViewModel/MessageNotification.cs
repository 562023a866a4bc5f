using Prism.Interactivity.InteractionRequest;

namespace Client.Controls.ViewModel
{
    /// <summary>A request to ask the user (its Content: a MessageViewModel), with OK and cancel.</summary>
    public class MessageNotification : Notification
    {
    }
}
