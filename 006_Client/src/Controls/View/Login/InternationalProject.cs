namespace Client.Controls.View.Login
{
    /// <summary>The login backdrop of the international project edition.</summary>
    public class InternationalProject : LoginBackView
    {
    }
}
