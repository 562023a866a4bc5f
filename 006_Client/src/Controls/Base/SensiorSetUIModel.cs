namespace Client.Controls.Base
{
    /// <summary>The senior (advanced) page of the settings.</summary>
    public class SensiorSetUIModel : UIModel
    {
    }
}
