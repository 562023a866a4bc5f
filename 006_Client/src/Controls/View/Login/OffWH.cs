namespace Client.Controls.View.Login
{
    /// <summary>The login backdrop of the offline (WH) edition.</summary>
    public class OffWH : LoginBackView
    {
    }
}
