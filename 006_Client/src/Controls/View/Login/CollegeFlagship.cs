namespace Client.Controls.View.Login
{
    /// <summary>The login backdrop of the college flagship edition.</summary>
    public class CollegeFlagship : LoginBackView
    {
    }
}
