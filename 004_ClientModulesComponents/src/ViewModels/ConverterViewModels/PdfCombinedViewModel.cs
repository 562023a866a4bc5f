/*
 * PDF combine: the files of the list, in their order, into one PDF named after the first, beside
 * it or in the output folder. PdfSplitViewModel builds on its list.
 */
using Client.Base.RelayCommand;
using Client.Common;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Extessions;
using Client.Modules.Components.LocalHelper;
using Client.Modules.Components.Models;
using Client.Modules.Components.Views.ConverterViews;
using Core.ClientService.Client;
using Core.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Client.Modules.Components.ViewModels.ConverterViewModels
{
    public class PdfCombinedViewModel : BaseListOpreationViewModel<PdfModel>
    {
        public override ViewEnum? ViewEnum => Enums.ViewEnum.PdfCombinedView;

        public PdfCombinedViewModel()
        {
            InitCommand();
            LoadedAction();
        }

        /// <summary>The server job that combines the files into tgtDir.</summary>
        protected virtual Task CombineAsync(List<string> srcFullPaths, string tgtDir, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            return ClientManager.CombinePdfAsync(srcFullPaths, tgtDir, cb, token);
        }

        public override ICommand HandleCommand
        {
            // Combining needs at least two rows that are not UnUsed, and only those go to Convert,
            // so a list of three with one UnUsed combines two.
            get => new RelayCommand(() => Convert(FileInfos.Where(X => X.Status != ConvertStatus.UnUsed).ToList()),
                () => FileInfos.Count(X => X.Status != ConvertStatus.UnUsed) > 1 && !IsConverting);
            set { }
        }

        public override Action<List<string>> HandleFileAction
        {
            get => LoadFilesAction(LocalHelper.BuildPdfPageDataAsync, "BuildPdfPageDataAsync");
            set { }
        }

        public override async void Convert(List<PdfModel> fileInfoList)
        {
            BeginConvert();
            // The whole list makes one output, so progress counts a single job, not the row count
            // BeginConvert set.
            TotalCount = 1;
            var tokenSource = new CancellationTokenSource();
            // First throws on an empty list, which the command's guard rules out; the first row
            // carries the cancel command and target folder for the whole job.
            var first = fileInfoList.First();
            first.CancelCommand = new RelayCommand(() => tokenSource.Cancel());
            // Every row shows Processing, so RemoveItemCommand refuses each of them while the job
            // runs.
            fileInfoList.ForEach(X => X.Status = ConvertStatus.Processing);
            first.TgtDir = GetConvertOutputPath(first.FilePath);
            Func<StepInfo<CS_PdfConvertStep>, Task> cb = step =>
            {
                // Each step's percent goes to every row, rounded to an int.
                fileInfoList.ForEach(X => X.Percent = System.Convert.ToInt32(step.Percent));
                return Task.CompletedTask;
            };
            // Paths go in list order, which sets the order of the result; a failure marks every
            // row Failed, or Canceled for a cancel.
            await this.ExecuteRequestTask(CombineAsync(fileInfoList.Select(X => X.FilePath).ToList(), first.TgtDir, cb, tokenSource.Token), ViewEnum.ToString(), () =>
            {
                // Successed finds the combined .pdf named after the first row and counts one job;
                // the other rows then share its TgtPath.
                Successed(first);
                fileInfoList.ForEach(X =>
                {
                    X.Status = ConvertStatus.Successed;
                    X.TgtPath = first.TgtPath;
                });
            }, ex => fileInfoList.ForEach(X => HandleException(ex, false, X)));
            EndConvert();
        }
    }
}
