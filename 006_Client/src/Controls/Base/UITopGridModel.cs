namespace Client.Controls.Base
{
    /// <summary>The top of the login form: the product logo.</summary>
    public class UITopGridModel : UIModel
    {
    }
}
