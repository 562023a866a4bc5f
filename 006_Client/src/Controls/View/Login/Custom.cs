namespace Client.Controls.View.Login
{
    /// <summary>The login backdrop of the custom edition.</summary>
    public class Custom : LoginBackView
    {
    }
}
