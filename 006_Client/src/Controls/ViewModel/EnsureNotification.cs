using Prism.Interactivity.InteractionRequest;

namespace Client.Controls.ViewModel
{
    /// <summary>A request to show a message (its Content: an EnsureViewModel) with an OK button.</summary>
    public class EnsureNotification : Notification
    {
    }
}
