/*
 * The translation of the files dropped on or chosen for the floating ball. The login view model
 * creates it when its view has loaded; the translation itself comes with the translation views.
 */
using Client.Common.ViewModel;

namespace Client.Modules.LoginV2.ViewModels
{
    public class TranslateViewModel : ViewModelBase
    {
    }
}
