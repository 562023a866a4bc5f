namespace Client.Controls.View.Login
{
    /// <summary>The login backdrop of the legal contract edition.</summary>
    public class LegalContract : LoginBackView
    {
    }
}
