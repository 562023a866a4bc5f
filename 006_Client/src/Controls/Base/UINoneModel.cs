namespace Client.Controls.Base
{
    /// <summary>Nothing shown.</summary>
    public class UINoneModel : UIModel
    {
    }
}
