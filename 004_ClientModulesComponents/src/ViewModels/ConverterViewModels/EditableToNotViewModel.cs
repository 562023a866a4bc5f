/*
 * Plugs the picture-only PDF job into FileJobViewModel's per-file loop, which calls RunAsync for
 * each usable row and passes ConvertType to Successed once its job ends.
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
    /// <summary>Editable PDF to pictures: each PDF again, its pages as pictures only.</summary>
    public class EditableToNotViewModel : FileJobViewModel
    {
        public override ViewEnum? ViewEnum => Enums.ViewEnum.EditableToNotView;

        protected override PdfConvertType? ConvertType => PdfConvertType.Image;

        protected override Task RunAsync(PdfModel file, string tgtDir, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            // The output lands in tgtDir; this view is not mapped to .docx, so the newest .pdf
            // there whose name begins with the source's becomes the row's TgtPath.
            return ClientManager.PdfToImagePdfAsync(file.FilePath, tgtDir, cb, token);
        }
    }
}
