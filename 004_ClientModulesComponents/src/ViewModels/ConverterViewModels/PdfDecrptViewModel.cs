using Client.Modules.Components.Enums;
using Client.Modules.Components.Models;
using Core.ClientService.Client;
using Core.Model;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Client.Modules.Components.ViewModels.ConverterViewModels
{
    /// <summary>
    /// PDF decrypt: each PDF opened with the password typed on its row and saved without one. A
    /// PDF that opens without a password needs no decrypting; one that doesn't waits for its.
    /// </summary>
    public class PdfDecrptViewModel : FileJobViewModel
    {
        public override ViewEnum? ViewEnum => Enums.ViewEnum.PdfDecrptView;

        protected override void Prepare(PdfModel model)
        {
            model.Status = model.Status == ConvertStatus.UnUsed ? ConvertStatus.Waiting : ConvertStatus.NoDecrpt;
        }

        protected override Task RunAsync(PdfModel file, string tgtDir, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            return ClientManager.DecryptPdfAsync(file.FilePath, tgtDir, file.OpenPwd, cb, token);
        }
    }
}
