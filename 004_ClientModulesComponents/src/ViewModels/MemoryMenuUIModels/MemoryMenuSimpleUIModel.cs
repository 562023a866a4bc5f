using Client.Controls.Base;

namespace Client.Modules.Components.ViewModels.MemoryMenuUIModels
{
    /// <summary>The memory list in its narrow layout.</summary>
    public class MemoryMenuSimpleUIModel : UIModel
    {
    }
}
