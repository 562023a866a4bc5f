/*
 * The choice asked for a PDF or an image about to be translated: what it is turned into and how
 * many pages a part, asked by Login.HandleSepicelTrans through its request. Nothing calls that: a
 * file dropped with Shift held is asked about in ShiftView instead.
 */
using Client.Common.ViewModel;

namespace Client.Modules.LoginV2.ViewModels
{
    public class SelectPdfToTypeViewModel : ViewModelBase
    {
    }
}
