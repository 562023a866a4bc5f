namespace Client.Controls.View.Login
{
    /// <summary>The login backdrop of the college base edition.</summary>
    public class CollegeBase : LoginBackView
    {
    }
}
