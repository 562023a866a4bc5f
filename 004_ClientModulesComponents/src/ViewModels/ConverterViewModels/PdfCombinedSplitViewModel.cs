/*
 * Ties the combined and split PDF view to the shared list-operation base, adding only its view
 * identifier.
 */
using Client.Base;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Models;

namespace Client.Modules.Components.ViewModels.ConverterViewModels
{
    public class PdfCombinedSplitViewModel : BaseListOpreationViewModel<ConvertModel>
    {
        public override ViewEnum? ViewEnum { get { return Enums.ViewEnum.PdfCombinedSplitView; } }
    }
}
