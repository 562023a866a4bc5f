namespace Client.Controls.Base
{
    /// <summary>The start logo in its place 5.</summary>
    public class UILogoModel5 : UILogoModel
    {
    }
}
