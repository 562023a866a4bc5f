namespace Client.Controls.Base
{
    /// <summary>The right of the login form, once the left has come in.</summary>
    public class UIRightGridModel : UIModel
    {
    }
}
