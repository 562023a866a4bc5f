namespace Client.Controls.Base
{
    /// <summary>The start logo in its place 1.</summary>
    public class UILogoModel1 : UILogoModel
    {
    }
}
