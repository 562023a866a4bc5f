/*
 * Backs the Office-to-PDF converter screen, which keeps a list of OfficeModel files.
 * HandleFileAction drops paths that are already loaded and builds models for the rest in the
 * background, reporting progress and honouring a cancel flag. It then appends the new models on
 * the UI dispatcher. Convert works through the list one file at a time. It awaits
 * ClientManager.ToPdfAsync for each file, passing a progress callback and a cancellation token for
 * that file alone, and hands each success to Successed.
 */
using Client.Base;
using Client.Base.RelayCommand;
using Client.Controls.Controls;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Extessions;
using Client.Modules.Components.Models;
using Client.Modules.Components.ViewModels.ConverterViewModels;
using Core.ClientService.Client;
using Core.Model;
using Prism.Events;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Client.Common;
using System.Collections.Generic;
using Client.Modules.Components.Views.ConverterViews;
using Client.Modules.Components.LocalHelper;
using Lib.Log;
using System.Threading;
using Core.ClientService.Model;

namespace Client.Modules.Components.ViewModels.ConverterViewModels
{
    public class OfficeToPdfViewModel : BaseListOpreationViewModel<OfficeModel>
    {
        /// <summary>
        /// Successed passes this value to HandleTgtFilesFromModel, so it decides how the output
        /// files are handled.
        /// </summary>
        public override ViewEnum? ViewEnum { get { return Enums.ViewEnum.OfficeToPdfView; } }

        /// <summary>
        /// 清除命令
        /// </summary>
        public new ICommand RemoveItemCommand
        {
            get
            {
                return new RelayCommand<OfficeModel>(model =>
                {
                    // A file that is still converting stays in the list. The can-execute check
                    // also disables the command for such items, but a null parameter counts as
                    // executable.
                    if (model.Status != Enums.ConvertStatus.Processing)
                    {
                        FileInfos.Remove(model);
                    }
                    // Once the list is empty, the screen goes back to its initial loading state.
                    if (!FileInfos.Any())
                        LoadingType = LoadingType.Init;
                    UpdateIsAllChecked();
                }, obj => { ConvertModel model = obj; return model == null || model.Status != Enums.ConvertStatus.Processing; });
            }
            set { }
        }

        public ICommand ChangedCheckedAllCommand { get; set; }
        public OfficeToPdfViewModel()
        {
            LoadedAction();
            InitCommand();
        }

        public override void InitCommand()
        {
            // Sets IsSelected on every item to the passed flag. It does nothing when the list is
            // null or empty.
            ChangedCheckedAllCommand = new RelayCommand<bool>(ischecked =>
            {
                if (FileInfos != null && FileInfos.Any())
                {
                    FileInfos.ForEach(y => y.IsSelected = ischecked);
                }
            }, ischecked => true);
        }

        public override Action<List<string>> HandleFileAction
        {
            get
            {
                return filePaths => this.Execute(async () =>
                {
                    IsCancelLoad = false;
                    IsStartHandleFiles = false;
                    // Except is set-based, so it drops both loaded paths and repeats within the
                    // input. For example, loaded {a} with input {a, b, b} gives {b}.
                    var newPaths = filePaths.Except(FileInfos.Select(t => t.FilePath)).ToList();
                    IsStartHandleFiles = true;
                    // The callback's index is 1-based. With index 2 of 5 paths, it shows "2/5" and
                    // the second path. The builder polls IsCancelLoad, which was reset above.
                    var models = await this.ExecuteRequestTask(LocalHelper.BuildOfficeDatasAsync(newPaths.ToArray(), (index) =>
                    {
                        IndexText = $"{index}/{newPaths.Count}";
                        LoadingText = newPaths[index - 1] ?? "";
                    }, () => IsCancelLoad), "BuildSingleOfficeDataAsync", null, null, null, true);
                    this.RunWithUIDispatcher(() =>
                    {
                        if (FileInfos != null)
                        {
                            FileInfos.AddRange(models);
                        }
                    });
                    LoadingType = LoadingType.Completed;
                    IsStartHandleFiles = false;
                    // Forces commands to re-evaluate whether they can run, now that the list and
                    // loading state have changed.
                    CommandManager.InvalidateRequerySuggested();
                }, "HandleFileAction", null, ex => throw ex, false);
            }
            set { }
        }

        /// <summary>
        /// Writes next to the source file when IsCurrentPath is set, and to the configured
        /// OutputPath otherwise.
        /// </summary>
        public override string GetConvertOutputPath(string FilePath)
        {
            string path = string.Empty;
            if (IsCurrentPath)
            {
                path = System.IO.Path.GetDirectoryName(FilePath);
            }
            else
            {
                path = OutputPath;
            }
            return path;
        }

        /// <summary>
        /// This is async void, so callers cannot await it. BeginConvert and EndConvert bracket the
        /// whole run.
        /// </summary>
        public async override void Convert(List<OfficeModel> fileInfoList)
        {
            BeginConvert();
            for (int i = 0; i < fileInfoList.Count; i++)
            {
                // Checked before each file, so a break set by HandleException for one file stops
                // the run before the next.
                if (IsBreakOrCancel(fileInfoList, i))
                    break;

                var file = fileInfoList[i];
                // Stores the step's percent rounded to an int, and marks the file Successed when
                // the Success step is reported.
                var cb = new Func<StepInfo<CS_PdfConvertStep>, Task>(step =>
                {
                    file.Percent = System.Convert.ToInt32(step.Percent);
                    if (step.Child.Name == CS_PdfConvertStep.Success)
                    {
                        file.Status = ConvertStatus.Successed;
                    }
                    return Task.CompletedTask;

                });
                // Items whose Index is greater than the loop counter are set back to
                // ReadyToConvert.
                fileInfoList.Where(X => X.Index > i).ForEach(X => X.Status = ConvertStatus.ReadyToConvert);

                file.Status = ConvertStatus.Processing;
                // A new token source for each file means its cancel command stops only this
                // conversion.
                CancellationTokenSource _callTokenSource = new CancellationTokenSource();
                file.CancelCommand = new RelayCommand(() =>
                {
                    if (!_callTokenSource.IsCancellationRequested)
                    {
                        file.Status = ConvertStatus.Canceling;
                        _callTokenSource.Cancel();
                        Log.Info("PdfConvertAsync-> Cancel Start!");
                    }
                });
                var tgtDir = GetConvertOutputPath(file.FilePath);
                var para = new { srcFullPath = file.FilePath, tgtDir, cb, token = _callTokenSource.Token };
                // Kept on the model because Successed reads TgtDir to locate the outputs.
                file.TgtDir = tgtDir;
                await this.ExecuteRequestTask(ClientManager.ToPdfAsync(para.srcFullPath, para.tgtDir, para.cb, para.token), "PdfConvertAsync", () =>
                {
                    Successed(file);
                }, (ex) =>
                {
                    // The updated isBreak is read by IsBreakOrCancel on the next pass of the loop.
                    isBreak = HandleException(ex, isBreak, file);
                }, null, false);
            }
            EndConvert();
        }


        public override void Successed(OfficeModel file, PdfConvertType? pdfConvertType = null)
        {
            HandleTgtFilesFromModel(ViewEnum.Value, file, file.FilePath, file.TgtDir);
            file.Status = ConvertStatus.Successed;
            // Index is advanced before the overall percent is recomputed.
            Index++;
            UpdateConvertPercent();
        }

        /// <summary>
        /// Clears every selection. It is disabled while LoadingType is WaitForConvert.
        /// </summary>
        public override ICommand ResetCommand 
        {
            get
            {
                return new RelayCommand(() =>
                {
                    if (FileInfos != null && FileInfos.Any(X => X.IsSelected))
                    {
                        FileInfos.Where(X => X.IsSelected).ForEach(X => X.IsSelected = false);
                        CommandManager.InvalidateRequerySuggested();
                    }
                }, () => LoadingType != LoadingType.WaitForConvert);
            }
        }
    }
}
