using Client.Modules.Components.Models;
using Core.ClientService.Client;
using Core.Model;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Client.Modules.Components.ViewModels.ConverterViewModels
{
    /// <summary>PDF encrypt: each PDF with the open and edit passwords typed on its row.</summary>
    public class PdfEncrptViewModel : FileJobViewModel
    {
        public override Enums.ViewEnum? ViewEnum => Enums.ViewEnum.PdfEncrptView;

        protected override Task RunAsync(PdfModel file, string tgtDir, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            return ClientManager.EncryptPdfAsync(file.FilePath, tgtDir, file.OpenPwd, file.EditPwd, cb, token);
        }
    }
}
