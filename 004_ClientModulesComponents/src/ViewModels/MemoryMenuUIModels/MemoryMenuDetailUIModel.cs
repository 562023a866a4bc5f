using Client.Controls.Base;

namespace Client.Modules.Components.ViewModels.MemoryMenuUIModels
{
    /// <summary>The memory list in its wide layout.</summary>
    public class MemoryMenuDetailUIModel : UIModel
    {
    }
}
