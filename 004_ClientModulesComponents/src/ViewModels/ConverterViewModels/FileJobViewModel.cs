/*
 * The base of the tools that make one output for each file of the list (PDF to Word, PDF to a
 * picture-only PDF, encrypt, decrypt, Word split): the files are read as PdfModel rows, then
 * Convert runs the tool's server job for each usable file in turn, with its progress, its own
 * cancel and the output found in the target folder afterwards.
 */
using Client.Base.RelayCommand;
using Client.Common;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Extessions;
using Client.Modules.Components.LocalHelper;
using Client.Modules.Components.Models;
using Client.Modules.Components.Views.ConverterViews;
using Core.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Client.Modules.Components.ViewModels.ConverterViewModels
{
    public abstract class FileJobViewModel : BaseListOpreationViewModel<PdfModel>
    {
        public FileJobViewModel()
        {
            InitCommand();
            LoadedAction();
        }

        /// <summary>The tool's server job for one file, writing its output into tgtDir.</summary>
        protected abstract Task RunAsync(PdfModel file, string tgtDir, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token);

        protected virtual PdfConvertType? ConvertType => null;

        /// <summary>Sets a freshly read file's status for this tool.</summary>
        protected virtual void Prepare(PdfModel model)
        {
        }

        public override Action<List<string>> HandleFileAction
        {
            get => LoadFilesAction(LocalHelper.BuildPdfConverterModelsAsync, "BuildPdfConverterModelsAsync", Prepare);
            set { }
        }

        public override async void Convert(List<PdfModel> fileInfoList)
        {
            BeginConvert();
            var usable = fileInfoList.Where(X => X.Status != ConvertStatus.UnUsed && X.Status != ConvertStatus.NoDecrpt).ToList();
            usable.ForEach(X => X.Status = ConvertStatus.ReadyToConvert);
            for (var i = 0; i < usable.Count; i++)
            {
                if (IsBreakOrCancel(usable, i))
                    break;
                var file = usable[i];
                Func<StepInfo<CS_PdfConvertStep>, Task> cb = step =>
                {
                    file.Percent = System.Convert.ToInt32(step.Percent);
                    return Task.CompletedTask;
                };
                file.Status = ConvertStatus.Processing;
                var tokenSource = new CancellationTokenSource();
                file.CancelCommand = new RelayCommand(() =>
                {
                    if (!tokenSource.IsCancellationRequested)
                    {
                        file.Status = ConvertStatus.Canceling;
                        tokenSource.Cancel();
                    }
                });
                file.TgtDir = GetConvertOutputPath(file.FilePath);
                await this.ExecuteRequestTask(RunAsync(file, file.TgtDir, cb, tokenSource.Token), ViewEnum.ToString(),
                    () => Successed(file, ConvertType), ex => isBreak = HandleException(ex, isBreak, file));
            }
            EndConvert();
        }
    }
}
