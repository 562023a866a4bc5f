namespace Client.Controls.View.Login
{
    /// <summary>The login backdrop of the professional edition.</summary>
    public class Pro : LoginBackView
    {
    }
}
