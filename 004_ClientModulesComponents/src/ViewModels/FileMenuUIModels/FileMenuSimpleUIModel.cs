using Client.Controls.Base;

namespace Client.Modules.Components.ViewModels.FileMenuUIModels
{
    /// <summary>The file library list in its narrow layout.</summary>
    public class FileMenuSimpleUIModel : UIModel
    {
    }
}
