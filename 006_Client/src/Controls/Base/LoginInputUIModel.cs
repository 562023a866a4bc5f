namespace Client.Controls.Base
{
    /// <summary>The login form: user name, password, remember and auto login.</summary>
    public class LoginInputUIModel : UIModel
    {
    }
}
