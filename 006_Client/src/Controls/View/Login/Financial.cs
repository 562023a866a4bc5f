namespace Client.Controls.View.Login
{
    /// <summary>The login backdrop of the financial edition.</summary>
    public class Financial : LoginBackView
    {
    }
}
