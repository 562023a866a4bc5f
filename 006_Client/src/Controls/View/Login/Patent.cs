namespace Client.Controls.View.Login
{
    /// <summary>The login backdrop of the patent edition.</summary>
    public class Patent : LoginBackView
    {
    }
}
