/*
 * Ties the Word combine-and-split view to the shared list handling of BaseListOpreationViewModel
 * over PdfModel rows, adding nothing besides its view identifier.
 */
using Client.Base.RelayCommand;
using Client.Common;
using Client.Common.Base;
using Client.Controls.Base;
using Client.EntityModels.Enums;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Extessions;
using Client.Modules.Components.LocalHelper;
using Client.Modules.Components.Models;
using Client.Modules.Components.Views.ConverterViews;
using Core.ClientService.Client;
using Core.Model;
using Lib.Base;
using Lib.Log;
using Microsoft.Win32;

namespace Client.Modules.Components.ViewModels.ConverterViewModels
{
    public class WordCombinedSplitViewModel : BaseListOpreationViewModel<PdfModel>
    {
        /// <summary>
        /// The only override; it tells the base class which view this model serves.
        /// </summary>
        public override ViewEnum? ViewEnum => Enums.ViewEnum.WordCombinedSplitView;
    }

}
