using Client.Controls.Base;

namespace Client.Modules.Components.ViewModels.FileMenuHeadUIModels
{
    /// <summary>The head of the file library list.</summary>
    public class FileMenuHeadSimpleUIModel : UIModel
    {
    }
}
