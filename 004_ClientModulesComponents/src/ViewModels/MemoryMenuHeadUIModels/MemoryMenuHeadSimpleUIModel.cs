using Client.Controls.Base;

namespace Client.Modules.Components.ViewModels.MemoryMenuHeadUIModels
{
    /// <summary>The head of the memory list.</summary>
    public class MemoryMenuHeadSimpleUIModel : UIModel
    {
    }
}
