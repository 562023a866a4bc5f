using Client.Controls.Base;

namespace Client.Modules.Components.ViewModels.FileMenuDetailsUIModels
{
    /// <summary>The memories-and-files window's right side shows the file libraries and the segments of one.</summary>
    public class FileMenuDetailsUIModel : UIModel
    {
    }
}
