/*
 * Plugs the PDF-to-Word job into FileJobViewModel's per-file loop, which calls RunAsync for each
 * usable row in turn.
 */
using Client.Modules.Components.Enums;
using Client.Modules.Components.Models;
using Core.ClientService.Client;
using Core.Model;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Client.Modules.Components.ViewModels.ConverterViewModels
{
    /// <summary>PDF to Office: the text of each PDF as a Word document.</summary>
    public class PdfConvertViewModel : FileJobViewModel
    {
        /// <summary>
        /// HandleTgtFilesFromPath maps this view to .docx, so for a.pdf the newest a*.docx in the
        /// target folder becomes the row's TgtPath.
        /// </summary>
        public override ViewEnum? ViewEnum => Enums.ViewEnum.PdfConvertView;

        protected override PdfConvertType? ConvertType => PdfConvertType.Word;

        protected override Task RunAsync(PdfModel file, string tgtDir, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            return ClientManager.PdfToWordAsync(file.FilePath, tgtDir, cb, token);
        }
    }
}
