namespace Client.Controls.View.Login
{
    /// <summary>The login backdrop of the normal edition.</summary>
    public class Normal : LoginBackView
    {
    }
}
