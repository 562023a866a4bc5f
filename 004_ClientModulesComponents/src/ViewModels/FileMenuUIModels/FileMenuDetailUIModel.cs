using Client.Controls.Base;

namespace Client.Modules.Components.ViewModels.FileMenuUIModels
{
    /// <summary>The file library list in its wide layout.</summary>
    public class FileMenuDetailUIModel : UIModel
    {
    }
}
