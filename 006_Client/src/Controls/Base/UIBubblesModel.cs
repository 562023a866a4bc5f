namespace Client.Controls.Base
{
    /// <summary>The logo while a login is under way.</summary>
    public class UIBubblesModel : UIModel
    {
    }
}
