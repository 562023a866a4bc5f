namespace Client.Controls.Base
{
    /// <summary>The start logo, burning, before the login form shows.</summary>
    public class UIFireLogoModel : UIModel
    {
    }
}
