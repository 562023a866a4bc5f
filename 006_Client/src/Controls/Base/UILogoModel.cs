namespace Client.Controls.Base
{
    /// <summary>A logo of the start; UILogoModel1 to UILogoModel5 are its five places.</summary>
    public class UILogoModel : UIModel
    {
    }
}
