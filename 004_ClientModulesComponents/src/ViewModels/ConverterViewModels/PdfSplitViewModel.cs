/*
 * Drives the PDF split screen: picked files are read for their page counts and appended to
 * FileInfos, then Convert walks the list one file at a time, asking ClientManager.SplitPdfAsync to
 * cut each into parts of SplitCount pages. When a split returns, the numbered part files in the
 * target folder are renamed with their page ranges and the file is counted as done. Each file gets
 * its own cancellation token, which its CancelCommand and CancelAllCommand use to stop the running
 * split.
 */
using Client.Base.RelayCommand;
using Client.Common;
using Client.Controls.Base;
using Client.EntityModels.Enums;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Extessions;
using Client.Modules.Components.LocalHelper;
using Client.Modules.Components.Models;
using Client.Modules.Components.Views.ConverterViews;
using Core.ClientService.Client;
using Core.Model;
using Lib.Base;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Client.Modules.Components.ViewModels.ConverterViewModels
{
    public class PdfSplitViewModel: PdfCombinedViewModel
    {
        private ObservableCollection<PdfModel> _ChildFiles;
        public ObservableCollection<PdfModel> ChildFiles
        {
            get { return _ChildFiles; }
            set
            {
                _ChildFiles = value;
                RaisePropertyChanged("ChildFiles");
            }
        }

        /// <summary>
        /// Held as text for the input box; it is parsed once when Convert starts, and a value that
        /// is not a positive whole number disables HandleCommand.
        /// </summary>
        private String _splitCount = "2";
        public String SplitCount
        {
            get { return _splitCount; }
            set
            {
                _splitCount = value;
                RaisePropertyChanged("SplitCount");
            }
        }

        public override ViewEnum? ViewEnum => Enums.ViewEnum.PdfSplitView;

        public override System.Windows.Input.ICommand HandleCommand
        {
            // A new RelayCommand is built on every read and the setter discards values; Convert
            // gets a ToList copy of FileInfos, so the loop walks a snapshot.
            get => new RelayCommand(
                execute: () =>
                {
                    Convert(FileInfos.ToList());
                },
                canExecute: () =>
                {
                    return FileInfos != null && FileInfos.Count != 0 && !IsConverting && int.TryParse(SplitCount, out var count) && count > 0;
                }
            );
            set
            {
            }
        }

        public override Action<List<string>> HandleFileAction
        {
            get => new Action<List<string>>(filePaths =>
            {
                this.Execute(async () =>
                {
                    IsCancelLoad = IsStartHandleFiles = false;
                    // Paths already in FileInfos are dropped, and Except also removes repeats
                    // within the new batch, so a file is loaded only once.
                    var newPaths = filePaths.Except(FileInfos.Select(t => t.FilePath)).ToList();
                    IsStartHandleFiles = true;
                    // The progress callback gets a 1-based index, hence newPaths[index - 1]; the
                    // last lambda lets the loader stop once IsCancelLoad is set.
                    var models = await this.ExecuteRequestTask(LocalHelper.BuildPdfPageDataAsync(newPaths, index =>
                    {
                        IndexText = $"{index}/{newPaths.Count}";
                        LoadingText = newPaths[index - 1] ?? "";
                    }, () => IsCancelLoad),"BuildPdfPageDataAsync");
                    // FileInfos is bound to the view, so the new models are added on the UI
                    // dispatcher.
                    this.RunWithUIDispatcher(() =>
                    {
                        if (FileInfos != null)
                        {
                            FileInfos.AddRange(models);
                        }
                    });
                    IsStartHandleFiles = false;

                    LoadingType = LoadingType.Completed;
                    // Makes WPF re-query canExecute, so HandleCommand can become enabled now that
                    // files are present.
                    System.Windows.Input.CommandManager.InvalidateRequerySuggested();
                }, "HandleFileAction", null,ex=>throw ex, false);
            });
            set
            {
            }
        }

        /// <summary>
        /// Parts go beside the source file when IsCurrentPath is set, otherwise into OutputPath;
        /// Convert then adds a subfolder named after the file.
        /// </summary>
        public override string GetConvertOutputPath(string FilePath)
        {
            string outerPath = string.Empty;
            if (IsCurrentPath)
            {
                outerPath = System.IO.Path.GetDirectoryName(FilePath);
            }
            else
            {
                outerPath = OutputPath;
            }
            return outerPath;
        }

        /// <summary>
        /// Resets progress and the isBreak flag before a run; TotalCount is taken from FileInfos,
        /// not from the list passed to Convert.
        /// </summary>
        public void BeginConvert()
        {
            IsConverting = true;
            ClearConvertPercent();
            TotalCount = FileInfos != null ? FileInfos.Count() : 0;
            LoadingType = LoadingType.WaitForConvert;
            isBreak = false;
        }

        /// <summary>
        /// Being async void, it cannot be awaited by callers; files are split strictly one after
        /// another because each SplitPdfAsync is awaited before the next begins.
        /// </summary>
        public override async void Convert(List<PdfModel> fileInfoList)
        {
            if (!int.TryParse(SplitCount, out var splitCount) || splitCount <= 0)
            {
                return;
            }
            BeginConvert();
            for (var i = 0; i < fileInfoList.Count; i++)
            {
                // Checked before each file, so a failure recorded in isBreak or a cancel-all stops
                // the remaining files.
                if (IsBreakOrCancel(fileInfoList, i))
                {
                    break;
                }
                var file = fileInfoList[i];

                // Progress callback from the service: it copies the percent onto the row and marks
                // it Successed when the SplitFinished step arrives.
                Func<StepInfo<CS_PdfConvertStep>, Task> cb = step =>
                {
                    file.Percent = System.Convert.ToInt32(step.Percent);
                    if (step.Child.Name == CS_PdfConvertStep.SplitFinished)
                    {
                        file.Status = ConvertStatus.Successed;
                    }
                    return Task.CompletedTask;
                };
                // Files whose Index is past the loop position are reset to ReadyToConvert, so
                // Index must match the position in fileInfoList.
                fileInfoList.Where(X => X.Index > i).ForEach(X =>
                {
                    X.Status = ConvertStatus.ReadyToConvert;
                });
                file.Status = ConvertStatus.Processing;
                // A new token source per file, so a cancel reaches only this file's request.
                var _callTokenSource = new System.Threading.CancellationTokenSource();
                file.CancelCommand = new RelayCommand(() =>
                {
                    // The guard keeps repeated clicks from logging again and re-setting Canceling.
                    if (!_callTokenSource.IsCancellationRequested)
                    {
                        file.Status = ConvertStatus.Canceling;
                        _callTokenSource.Cancel();
                        Lib.Log.Log.Info($"SplitPdfAsync-> Cancel Start!");
                    }
                });
                // Builds the last page of each part: with 5 pages and SplitCount 2, c takes 0, 2
                // and 4, then 5 is appended and the 0 filtered out, giving [2, 4, 5]; with 4 pages
                // it gives [2, 4], and a file with 0 pages gives an empty list.
                var pageNumList = new List<int>();
                for (var c = 0; c < file.Pages; c += splitCount)
                {
                    pageNumList.Add(c);
                }

                pageNumList.Add(file.Pages);
                pageNumList = pageNumList.Where(x => x > 0).ToList();
                var outputPath = GetConvertOutputPath(file.FilePath);
                // The service writes into a subfolder named after the source file, while
                // file.TgtDir records only the parent output folder.
                var request = (srcFullPath: file.FilePath,
                   tgtDir: Path.Combine(outputPath, Path.GetFileNameWithoutExtension(file.FileName)), pageNumList: pageNumList, cb: cb,
                   token: _callTokenSource.Token);
                file.TgtDir = outputPath;

                // On success the returned parts are renamed and the file is counted; on error
                // HandleException decides whether isBreak stops the loop.
                await this.ExecuteRequestTask(ClientManager.SplitPdfAsync(request.srcFullPath, request.tgtDir,
                    request.pageNumList, request.cb, request.token), "SplitPdfAsync",
                    () =>
                    {
                        HandleTgtFiles(request.srcFullPath, request.tgtDir, splitCount,
                        file.Pages, ref file);
                        Successed(file);
                    }, ex => isBreak = HandleException(ex, isBreak, file));
            }

            EndConvert();
        }

        /// <summary>
        /// Index counts finished files and feeds UpdateConvertPercent for the overall progress.
        /// </summary>
        public override void Successed(PdfModel file, PdfConvertType? pdfConvertType = null)
        {
            file.CompleteFileType = TransFileType.PdfSplit;
            file.Status = ConvertStatus.Successed;
            Index += 1;
            UpdateConvertPercent();
        }

        private void HandleTgtFile(string srcFullPath, string tgtDir, int splitCount, int totalPages,
            ref PdfModel file)
        {
            //如果是名称为数字，则需要拼接上。
            var tgtPath = string.Empty;
            var matchFiles = Directory.GetFiles(tgtDir, "*.pdf", SearchOption.AllDirectories)
                .Where(s => Regex.IsMatch(Path.GetFileNameWithoutExtension(s), @"^\d+$")).OrderBy(x =>int.Parse(Path.GetFileNameWithoutExtension(x))).ToList();

          
                var beginIndex = 0;
                if (matchFiles.Any())
                {
                    var fileName = string.Empty;
                    if (matchFiles.Count()==1)
                    {
                        fileName = matchFiles.First();
                    }
                    else
                    {
                        var tgtFileInfo = matchFiles.Select(X =>
                        {
                            try
                            {
                                return new FileInfo(X);
                            }
                            catch 
                            {
                                return null;
                            }

                        }).Where(Z => Z != null).OrderBy(T => T.LastWriteTime).FirstOrDefault();
                        if (tgtFileInfo == null)
                        {
                            file.Status = Status = ConvertStatus.Failed;
                            RequestViewHelper.Info("拆分失败！未正确下载文件！");
                            return;
                        }

                        fileName = tgtFileInfo.FullName;
                    }
                    var pageBeginNum = beginIndex + 1;
                    var pageEndNum = beginIndex + splitCount > totalPages
                        ? totalPages
                        : beginIndex + splitCount;
                    var newName = Path.Combine(Path.GetDirectoryName(fileName),
                        Path.GetFileNameWithoutExtension(srcFullPath) +
                        $"({pageBeginNum}_{pageEndNum}).pdf");
                    beginIndex = beginIndex + splitCount;
                    var nonexistName = newName.GetNotExistFilePath();

                    File.Move(fileName, nonexistName);

                    file.TgtPath = nonexistName;
                }
                else
                {
                    file.Status = Status = ConvertStatus.Failed;
                    RequestViewHelper.Info("拆分失败！未正确下载文件！");
                    return;
                }
        }

        /// <summary>
        /// Finds part files anywhere under tgtDir whose names are only digits, sorts them
        /// numerically so 10 comes after 9 rather than after 1, and renames each to the source name
        /// plus its page range; with SplitCount 2 and 5 pages the parts become name(1_2), name(3_4)
        /// and name(5_5).
        /// </summary>
        private void HandleTgtFiles(string srcFullPath, string tgtDir, int splitCount, int totalPages,
            ref PdfModel file)
        {
            var matchFiles = Directory.GetFiles(tgtDir, "*.pdf", SearchOption.AllDirectories)
                .Where(s => Regex.IsMatch(Path.GetFileNameWithoutExtension(s), @"^\d+$")).OrderBy(x => int.Parse(Path.GetFileNameWithoutExtension(x))).ToList();

            var beginIndex = 0;
            foreach (var fileName in matchFiles)
            {
                var pageBeginNum = beginIndex + 1;
                // The last part is capped at totalPages, so its range can be shorter than
                // splitCount.
                var pageEndNum = beginIndex + splitCount > totalPages ? totalPages : beginIndex + splitCount;
                var newName = Path.Combine(Path.GetDirectoryName(fileName),
                    Path.GetFileNameWithoutExtension(srcFullPath) + $"({pageBeginNum}_{pageEndNum}).pdf");
                beginIndex = beginIndex + splitCount;
                // File.Move throws if the destination exists, so the new name goes through
                // GetNotExistFilePath first.
                var nonexistName = newName.GetNotExistFilePath();

                File.Move(fileName, nonexistName);

                // Overwritten on each pass, so TgtPath ends as the last part's path; with no
                // matching files it keeps its old value.
                file.TgtPath = nonexistName;
            }
        }

        /// <summary>
        /// Only clears the selection, and it is disabled while a run is waiting to convert.
        /// </summary>
        public override System.Windows.Input.ICommand ResetCommand => new RelayCommand(() =>
      {
          if (FileInfos != null)
          {
              if (FileInfos.Any(X => X.IsSelected))
              {
                  FileInfos.Where(X => X.IsSelected).ForEach(X =>
                  {
                      X.IsSelected = false;
                  });
                  System.Windows.Input.CommandManager.InvalidateRequerySuggested();
              }
          }
      }, () => LoadingType != LoadingType.WaitForConvert);

        /// <summary>
        /// Enabled only while some file is Processing; the setter discards values.
        /// </summary>
        public override System.Windows.Input.ICommand CancelAllCommand { get => new RelayCommand(() =>
        {
            CancelAllConvert(FileInfos.ToList());
        }, () => FileInfos != null && FileInfos.Count != 0 && FileInfos.Any(X => X.Status == ConvertStatus.Processing)
        ); set { } }

        public override void CancelAllConvert(List<PdfModel> fileInfoList)
        {
            var model = fileInfoList.FirstOrDefault(X => X.Status == ConvertStatus.Processing);
            if (model == null)
            {
                model = fileInfoList.FirstOrDefault(X => X.Status == ConvertStatus.Canceling);
            }
            else
            {
                // Runs that file's own CancelCommand, which marks it Canceling and cancels its
                // token; files are split one at a time, so only one is expected to be Processing.
                model.CancelCommand.Execute(null);
            }
            IsAllCancel = true;
        }
    }
}
