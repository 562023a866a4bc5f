using Client.Modules.Components.Models;
using Core.ClientService.Client;
using Core.Model;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Client.Modules.Components.ViewModels.ConverterViewModels
{
    /// <summary>Word split: each document cut at its page and section breaks, the parts in a folder named after it.</summary>
    public class WordSplitViewModel : FileJobViewModel
    {
        public override Enums.ViewEnum? ViewEnum => Enums.ViewEnum.WordSplitView;

        public override string GetConvertOutputPath(string FilePath)
        {
            return Path.Combine(base.GetConvertOutputPath(FilePath), Path.GetFileNameWithoutExtension(FilePath));
        }

        protected override Task RunAsync(PdfModel file, string tgtDir, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            return ClientManager.SplitWordAsync(file.FilePath, tgtDir, cb, token);
        }
    }
}
