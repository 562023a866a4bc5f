namespace Client.Controls.Base
{
    /// <summary>The start logo in its place 2.</summary>
    public class UILogoModel2 : UILogoModel
    {
    }
}
