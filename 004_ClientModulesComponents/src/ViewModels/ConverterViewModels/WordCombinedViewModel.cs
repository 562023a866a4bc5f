using Client.Modules.Components.Enums;
using Core.ClientService.Client;
using Core.Model;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Client.Modules.Components.ViewModels.ConverterViewModels
{
    /// <summary>Word combine: the documents of the list, in their order, into one named after the first.</summary>
    public class WordCombinedViewModel : PdfCombinedViewModel
    {
        public override ViewEnum? ViewEnum => Enums.ViewEnum.WordCombinedView;

        protected override Task CombineAsync(List<string> srcFullPaths, string tgtDir, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            return ClientManager.CombineWordAsync(srcFullPaths, tgtDir, cb, token);
        }
    }
}
