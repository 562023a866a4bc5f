namespace Client.Controls.Base
{
    /// <summary>The basic page of the settings.</summary>
    public class BasicSetUIModel : UIModel
    {
    }
}
