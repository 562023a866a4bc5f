/*
 * MemoriesAndFilesViewModel (MemoriesAndFilesViewModel.cs, .2 to .8) is not in the build yet: its
 * issue brings it in. Until then the class stands here with the one member that the login view
 * calls, and the window opens on the page asked for by CacheService.ShowMainType. That issue
 * deletes this file, since .4 holds ChangeMainTypeToView.
 */
using Client.Common.ViewModel;
using Client.Service.StaticService;
using System.Threading.Tasks;

namespace Client.Modules.Components.ViewModels
{
    public partial class MemoriesAndFilesViewModel : ViewModelBase
    {
        /// <summary>Shows the page of showMainType.</summary>
        public Task<bool> ChangeMainTypeToView(ShowMainType showMainType, bool isloaded)
        {
            CacheService.Current.ShowMainType = showMainType;
            return Task.FromResult(true);
        }
    }
}
