using Client.Controls.Base;

namespace Client.Modules.Components.ViewModels.MemoryDetailsUIModels
{
    /// <summary>The memories-and-files window's right side shows the items of a memory.</summary>
    public class MemoryDetailsUIModel : UIModel
    {
    }
}
