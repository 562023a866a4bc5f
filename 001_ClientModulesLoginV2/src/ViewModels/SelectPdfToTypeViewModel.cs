/*
 * The choice asked for a PDF or an image about to be translated: what it is turned into and how
 * many pages a part. It comes with the translation views; the drop asks for it by its request.
 */
using Client.Common.ViewModel;

namespace Client.Modules.LoginV2.ViewModels
{
    public class SelectPdfToTypeViewModel : ViewModelBase
    {
    }
}
