namespace Client.Controls.Base
{
    /// <summary>The start logo in its place 3.</summary>
    public class UILogoModel3 : UILogoModel
    {
    }
}
