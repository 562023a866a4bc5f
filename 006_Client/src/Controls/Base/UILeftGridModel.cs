namespace Client.Controls.Base
{
    /// <summary>The left of the login form: the turning globe.</summary>
    public class UILeftGridModel : UIModel
    {
    }
}
