namespace Client.Controls.Base
{
    /// <summary>The start logo in its place 4.</summary>
    public class UILogoModel4 : UILogoModel
    {
    }
}
