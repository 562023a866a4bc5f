/*
 * Drives the PDF rotation screen. LeftFileInfos holds the loaded PDF files, and FileInfos holds
 * the pages of the file currently being viewed. Choosing a file loads its pages once and keeps
 * them in TmpDatas, so rotations set on page objects survive switching between files. The rotate
 * commands change RotateAngle on those pages within 0, 90, 180 and 270. Convert sends every page
 * angle of the checked file to ClientManager.PdfRotateAsync and reports progress, cancelling,
 * status and the output path on that file's PdfModel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Client.Base.RelayCommand;
using Client.Common;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Extessions;
using Client.Modules.Components.LocalHelper;
using Client.Modules.Components.Models;
using Client.Modules.Components.Views.ConverterViews;
using Core.ClientService.Client;
using Core.Model;
using Core.Model.PdfConvert;
using Lib.Log;

namespace Client.Modules.Components.ViewModels.ConverterViewModels
{
    public class PdfRotateViewModel : BaseListOpreationViewModel<PdfPageModel>
    {
        /// <summary>
        /// Page cache per file. It holds the same page objects shown in FileInfos, so a page
        /// rotated, then left and reopened, keeps its angle.
        /// </summary>
        private Dictionary<PdfModel, List<PdfPageModel>> TmpDatas { get; set; } =
            new Dictionary<PdfModel, List<PdfPageModel>>();

        private PdfModel _CurrentModel;
        private ObservableCollection<PdfModel> _leftfileinfos = new ObservableCollection<PdfModel>();

        /// <summary>
        /// Called with the freshly built page collection only on a file's first load, not when the
        /// pages come from TmpDatas.
        /// </summary>
        public Action<object> EndHandleFileAction;

        public PdfRotateViewModel()
        {
            InitVars();
            InitCommand();
            LoadedAction();
        }

        public PdfModel CurrentModel
        {
            get => _CurrentModel;
            set
            {
                _CurrentModel = value;
                RaisePropertyChanged(nameof(CurrentModel));
            }
        }

        /// <summary>
        /// Adds FileInfoChangedCommand on top of the base commands, so base.InitCommand must run
        /// first.
        /// </summary>
        public override void InitCommand()
        {
            base.InitCommand();

            FileInfoChangedCommand = new RelayCommand<PdfModel>(async (model) =>
            {
                LoadingType = LoadingType.Loading;
                // A cache hit rebuilds FileInfos from the stored list without another call to the
                // loader.
                if (TmpDatas.Keys.Contains(model))
                {
                    FileInfos = new ObservableCollection<PdfPageModel>(TmpDatas[model]);
                    LoadingType = LoadingType.Completed;
                    CommandManager.InvalidateRequerySuggested();
                    CurrentModel = model;
                }
                else
                {
                    // Empties the old file's pages before loading. The cached list is a separate
                    // copy, so clearing here leaves TmpDatas intact.
                    if (FileInfos != null) FileInfos.Clear();
                    // Unusable files are not read, so the page view stays empty for them.
                    if (model.Status != ConvertStatus.UnUsed)
                    {
                        var path = model.FilePath;
                        var models = await this.ExecuteRequestTask(LocalHelper.BuildSinglePdfAllPageDataAsync(path,
                            (index, total) =>
                            {
                                // index is zero-based here, so the third of ten pages shows
                                // "path-> 3 /10".
                                LoadingText = $"{path}-> {index + 1} /{total}";
                            }), "GetPdfPagesCountAsync",
                            null,
                            (ex) =>
                            {
                                LoadingType = LoadingType.Completed;
                                CommandManager.InvalidateRequerySuggested();
                            }, null, true);

                        this.RunWithUIDispatcher(() =>
                        {
                            this.FileInfos = new ObservableCollection<PdfPageModel>(models);
                            EndHandleFileAction?.Invoke(FileInfos);
                            // ToList stores a new list holding the same page objects, which later
                            // clears of FileInfos cannot empty.
                            TmpDatas[model] = FileInfos.ToList();
                            CurrentModel = model;
                        });
                    }
                    // Runs after success, failure or an unusable file, so the loading state always
                    // ends.
                    LoadingType = LoadingType.Completed;
                    CommandManager.InvalidateRequerySuggested();
                }
            });
        }

        public ObservableCollection<PdfModel> LeftFileInfos
        {
            get => _leftfileinfos;
            set
            {
                _leftfileinfos = value;
                RaisePropertyChanged(nameof(LeftFileInfos));
            }
        }

        #region Override Properties

        public override ViewEnum? ViewEnum => Enums.ViewEnum.PdfRotateView;

        public ICommand FileInfoChangedCommand { get; set; }

        /// <summary>
        /// 调用者需要实现该Action
        /// </summary>
        public override Action<List<string>> HandleFileAction
        {
            // A new delegate is built on each get, and the empty setter ignores assignments.
            get =>
                (filePaths) =>
                {
                    this.Execute(async () =>
                    {
                        IsCancelLoad = false;
                        IsStartHandleFiles = false;

                        var newPaths = filePaths;
                        // Drops paths already in the list, so adding the same file twice does not
                        // duplicate it.
                        if (LeftFileInfos != null) newPaths = filePaths.Except(LeftFileInfos.Select(t => t.FilePath)).ToList();
                        IsStartHandleFiles = true;
                        var models = await this.ExecuteRequestTask(LocalHelper.BuildPdfConverterModelsAsync(newPaths, (index) =>
                          {
                              // The callback index is one-based: with 5 new paths, index 2 shows
                              // "2/5" and the name of newPaths[1].
                              IndexText = string.Format("{0}/{1}", index, newPaths.Count);
                              LoadingText = newPaths[index - 1] ?? "";
                          }, () => IsCancelLoad), "BuildPdfConverterModelsAsync");
                        this.RunWithUIDispatcher(() =>
                        {
                            // On the first load, the first file is marked checked, and Convert
                            // works on the single checked file.
                            if (LeftFileInfos == null || !LeftFileInfos.Any())
                            {
                                LeftFileInfos = new ObservableCollection<PdfModel>(models);
                                LeftFileInfos.First().IsChecked = true;
                            }
                            else
                            {
                                LeftFileInfos.AddRange(models);
                            }
                        });
                        LoadingType = LoadingType.Completed;
                        IsStartHandleFiles = false;
                        CommandManager.InvalidateRequerySuggested();
                    },
                           nameof(HandleFileAction),
                           null,
                           (ex) =>
                           {
                               throw ex;
                           });
                };
            set { }
        }

        /// <summary>
        /// 重置当前按钮
        /// </summary>
        public override ICommand ResetCommand => new RelayCommand(() =>
        {
            // Resets every page of the file in view to unrotated. Pages of other cached files keep
            // their angles.
            if (FileInfos != null && FileInfos.Any())
                FileInfos.ForEach(X => X.RotateAngle = 0);

            CommandManager.InvalidateRequerySuggested();
        }, () =>
        {
            // Reset is disabled only while LoadingType is WaitForConvert.
            return LoadingType != LoadingType.WaitForConvert;
        });

        /// <summary>
        /// 执行转换的命令
        /// </summary>
        public override ICommand HandleCommand
        {
            get => new RelayCommand(() => { Convert(FileInfos.ToList()); }, () =>
            {
                // Besides answering CanExecute, this refreshes IsQuickShow, which
                // ClearListCommand's CanExecute reads. IsQuickShow also guarantees FileInfos has
                // pages, which Convert needs for First().
                IsQuickShow = LeftFileInfos != null &&
                              LeftFileInfos.Any(x => x.IsChecked) &&
                              FileInfos != null && FileInfos.Any();
                // Conversion needs a checked file, no file that is Processing or Canceling, no
                // conversion running, and pages in view.
                if (LeftFileInfos != null &&
                    LeftFileInfos.Any(x => x.IsChecked) &&
                    !LeftFileInfos.Any(x => x.Status == ConvertStatus.Processing) &&
                    !LeftFileInfos.Any(x => x.Status == ConvertStatus.Canceling) &&
                    LeftFileInfos.Any(X => X.IsChecked && !IsConverting) &&
                    IsQuickShow)
                {
                    return true;
                }
                return false;
            });
            set { }
        }

        /// <summary>
        /// 清空列表类型
        /// </summary>
        public override ICommand ClearListCommand
        {
            get => new RelayCommand(() =>
            {
                LoadingType = LoadingType.Init;
                // Empties both lists but not TmpDatas, so cached pages remain for models that are
                // no longer listed.
                LeftFileInfos.Clear();
                if (FileInfos != null)
                {
                    FileInfos.Clear();
                }
            }, () => IsQuickShow && LeftFileInfos != null && LeftFileInfos.Any() && !LeftFileInfos.Any(x=>x.Status==ConvertStatus.Processing));
            set { }
        }

        #endregion

        public RelayCommand LeftRotateCommand
        {
            get => new RelayCommand((() =>
            {
                foreach (var X in FileInfos)
                {
                    // Maps 0 to 360 before subtracting, so turning left cycles 0 → 270 → 180 → 90
                    // → 0.
                    if (X.RotateAngle == 0)
                    {
                        X.RotateAngle = 360;
                    }
                    X.RotateAngle -= 90;
                    // Brings any angle outside 0..270 back to 0.
                    if (X.RotateAngle > 270 || X.RotateAngle < 0)
                    {
                        X.RotateAngle = 0;
                    }
                }
            }));
            set { }
        }

        public RelayCommand RightRotateCommand
        {
            get => new RelayCommand((() =>
            {
                foreach (var X in FileInfos)
                {
                    // Turning right cycles 0 → 90 → 180 → 270 → 360, and 360 is then mapped back
                    // to 0.
                    X.RotateAngle += 90;
                    if (X.RotateAngle > 270 || X.RotateAngle < 0)
                    {
                        X.RotateAngle = 0;
                    }
                }
            }));
            set { }
        }

        public RelayCommand SingleLeftRotateCommand
        {
            get => new RelayCommand((item) =>
            {
                // Arguments that are not a PdfPageModel are ignored.
                if (item is PdfPageModel X)
                {
                    if (X.RotateAngle == 0)
                    {
                        X.RotateAngle = 360;
                    }
                    X.RotateAngle -= 90;
                    if (X.RotateAngle > 270 || X.RotateAngle < 0)
                    {
                        X.RotateAngle = 0;
                    }
                }
            });
            set { }
        }

        public RelayCommand SingleRightRotateCommand
        {
            get => new RelayCommand((item) =>
            {
                if (item is PdfPageModel X)
                {
                    X.RotateAngle += 90;
                    if (X.RotateAngle > 270 || X.RotateAngle < 0)
                    {
                        X.RotateAngle = 0;
                    }
                }
            });
            set { }
        }

        #region protected
        public override string GetConvertOutputPath(string FilePath)
        {
            var outPath = string.Empty;

            // IsCurrentPath writes the output next to the source file, for example C:\in\a.pdf
            // gives C:\in. Otherwise the shared OutputPath is used.
            if (IsCurrentPath)
                outPath = Path.GetDirectoryName(FilePath);
            else
                outPath = OutputPath;

            return outPath;

        }

        /// <summary>
        /// 点击转换之后需要进行的操作
        /// </summary>
        /// <param name="fileInfoList"></param>
        public override async void Convert(List<PdfPageModel> fileInfoList)
        {
            // Works on the file checked in the left list, while the pages come from the caller.
            var file = LeftFileInfos.SingleOrDefault(X => X.IsChecked);
            file.Percent = 0;

            // Runs on a pool thread for each progress step. Convert.ToInt32 rounds the step
            // percent, so 42.6 becomes 43.
            Func<StepInfo<CS_PdfConvertStep>, Task> callbackFunc = (step) => Task.Run(() =>
            {
                file.Percent = System.Convert.ToInt32(step.Percent);
                // Marks the file as Successed as soon as the file-generation step is reported,
                // before the request completes.
                if (step.Child.Name == CS_PdfConvertStep.GenerateFile)
                {
                    file.Status = ConvertStatus.Successed;
                }

            });


            var tgtDir = GetConvertOutputPath(file.FilePath);


            // Replaced on every conversion. The cancel command below reads the field, so it always
            // targets the latest conversion's source.
            _callTokenSource = new System.Threading.CancellationTokenSource();

            // All pages in view belong to one PDF, so the first page gives the source path.
            var srcFullPath = fileInfoList.First().SrcPdfPath;

            // Sends one entry per page. Math.Floor then int.Parse turns the angle into a whole
            // degree count, for example 270 becomes 270.
            var request = (srcFullPath: srcFullPath, tgtDir: tgtDir, rotateList: fileInfoList.Select(pageInfo => new PdfPageRotate { PageNum = pageInfo.PageIndex, RotateDegree = int.Parse(Math.Floor(pageInfo.RotateAngle).ToString()) }).ToList(), cb: callbackFunc, token: _callTokenSource.Token);

            file.CancelCommand = new RelayCommand(() =>
            {
                // The guard stops a second cancel from resetting the status or logging again.
                if (!_callTokenSource.IsCancellationRequested)
                {
                    file.Status = ConvertStatus.Canceling;
                    _callTokenSource.Cancel();
                    Log.Info("PdfConvertAsync-> Cancel Start!");
                }
            });
            file.Status = ConvertStatus.Processing;
            await this.ExecuteRequestTask(
            ClientManager.PdfRotateAsync(request.srcFullPath, request.tgtDir, request.rotateList, request.cb, request.token),
            "PdfRotateAsync",
                          () =>
                          {
                              var outFilePath = string.Empty;
                              // Finds the generated file for this view and source in the target
                              // folder, then stores its path and type on the file model.
                              HandleTgtFilesFromPath(ViewEnum.Value, request.srcFullPath, request.tgtDir,  out outFilePath);
                              file.TgtPath = outFilePath;
                              file.CompleteFileType = GetConvertCompleteType(outFilePath);
                              file.Status = ConvertStatus.Successed;

                          },
                          (ex) =>
                          {
                              // isBreak is passed through HandleException, which returns its new
                              // value before the file is marked Failed.
                              isBreak = HandleException(ex, isBreak, file);
                              file.Status = ConvertStatus.Failed;
                              CommandManager.InvalidateRequerySuggested();
                          });
            CommandManager.InvalidateRequerySuggested();
            // Runs after the await, so the progress bar is cleared once the request has finished,
            // failed or been cancelled.
            file.Percent = 0;
        }

        #endregion

        public override ICommand RemoveItemCommand
        {
            get => new RelayCommand((obj) =>
            {
                if (obj is PdfModel model)
                {
                    // A file being processed stays in the list. The empty-list check below still
                    // runs.
                    if (model.Status != ConvertStatus.Processing)
                    {
                        LeftFileInfos.Remove(model);
                        if (TmpDatas.ContainsKey(model))
                        {
                            // Removes the file's cached pages. The page view is cleared only if
                            // this file is the one shown.
                            TmpDatas[model].Clear();
                            TmpDatas.Remove(model);
                        }
                        if (this.CurrentModel == model)
                            FileInfos.Clear();
                    }

                    if (!LeftFileInfos.Any())
                    {
                        LoadingType = LoadingType.Init;
                    }
                }
            },
            obj => { return !(obj is ConvertModel model && model.Status == ConvertStatus.Processing); });
            set { }
        }
    }
}
