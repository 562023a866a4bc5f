using Client.Common.ViewModel;
using Prism.Interactivity.InteractionRequest;

namespace Client.Modules.Components.ViewModels
{
    public partial class MemoriesAndFilesViewModel : ViewModelBase, IInteractionRequestAware
    {
    }
}
