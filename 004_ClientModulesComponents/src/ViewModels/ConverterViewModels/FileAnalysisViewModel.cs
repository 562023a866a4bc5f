/*
 * Keeps the file list behind the file analysis view, builds per-group character and word totals
 * for the bar charts, and exports the per-file detail to a spreadsheet. Totals come from
 * GetCountsDetail, which filters FileInfos by source/translation or file type and sums four
 * counters. UpdatePoints turns those totals into six chart series, and every change to the list is
 * followed by a refresh. Convert groups the files by the FileGroup selected in the view and hands
 * the groups, and the rendered chart when wanted, to FileAnalysisHelper.ExportXlsx. That chart
 * comes from the GetRenderChartImage delegate, so with IsExportWithChart on, charts must be shown
 * before exporting.
 */
using Client.Base.RelayCommand;
using Client.Common;
using Client.Controls.Base;
using Client.EntityModels.Enums;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Models;
using Client.Modules.Components.LocalHelper;
using Client.Modules.Components.Views.ConverterViews;
using Client.Service.WcfService;
using Lib.Log;
using Client.Common.Base;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.IO;

namespace Client.Modules.Components.ViewModels.ConverterViewModels
{
    public class FileAnalysisViewModel : BaseListOpreationViewModel<FileAnalysisModel>
    {
        /// <summary>
        /// Backing field for the "export with chart" option; its value is persisted under the key
        /// "IsExportWithChart" so it survives restarts.
        /// </summary>
        private bool _IsExportWithChart;
        public bool IsExportWithChart
        {
            get { return _IsExportWithChart; }
            set
            {
                // Only a real change is written to LocalClientService, as value.ToString(), which
                // InitVars reads back with bool.Parse.
                if (_IsExportWithChart != value)
                {
                    LocalClientService.SetDicStrsTableData("IsExportWithChart", value.ToString());
                    _IsExportWithChart = value;
                    RaisePropertyChanged("IsExportWithChart");
                }
            }
        }

        /// <summary>
        /// Each of the six series holds four points, always in the order characters without spaces,
        /// Chinese words, English words, total words, as built by GetCounts.
        /// </summary>
        private ObservableCollection<ChartValueModel> _PdfPoints;
        public ObservableCollection<ChartValueModel> PdfPoints
        {
            get { return _PdfPoints; }
            set
            {
                _PdfPoints = value;
                RaisePropertyChanged("PdfPoints");
            }
        }

        private ObservableCollection<ChartValueModel> _WordPoints;
        public ObservableCollection<ChartValueModel> WordPoints
        {
            get { return _WordPoints; }
            set
            {
                _WordPoints = value;
                RaisePropertyChanged("WordPoints");
            }
        }

        private ObservableCollection<ChartValueModel> _ExcelPoints;
        public ObservableCollection<ChartValueModel> ExcelPoints
        {
            get { return _ExcelPoints; }
            set
            {
                _ExcelPoints = value;
                RaisePropertyChanged("ExcelPoints");
            }
        }

        private ObservableCollection<ChartValueModel> _PptPoints;
        public ObservableCollection<ChartValueModel> PptPoints
        {
            get { return _PptPoints; }
            set
            {
                _PptPoints = value;
                RaisePropertyChanged("PptPoints");
            }
        }

        private ObservableCollection<ChartValueModel> _SourcePoints;
        public ObservableCollection<ChartValueModel> SourcePoints
        {
            get { return _SourcePoints; }
            set
            {
                _SourcePoints = value;
                RaisePropertyChanged("SourcePoints");
            }
        }

        private ObservableCollection<ChartValueModel> _TargetPoints;
        public ObservableCollection<ChartValueModel> TargetPoints
        {
            get { return _TargetPoints; }
            set
            {
                _TargetPoints = value;
                RaisePropertyChanged("TargetPoints");
            }
        }

        /// <summary>
        /// The grouping currently selected in the view; Convert switches on its Key, so it decides
        /// how exported rows are split into groups.
        /// </summary>
        private KeyValueModel<FileGroupType, string> _FileGroup;
        public KeyValueModel<FileGroupType, string> FileGroup
        {
            get { return _FileGroup; }
            set
            {
                _FileGroup = value;
                RaisePropertyChanged("FileGroup");
            }
        }

        private ObservableCollection<KeyValueModel<FileGroupType, string>> _FileGroups;
        public ObservableCollection<KeyValueModel<FileGroupType, string>> FileGroups
        {
            get { return _FileGroups; }
            set
            {
                _FileGroups = value;
                RaisePropertyChanged("FileGroups");
            }
        }

        public ICommand FileGroupChangedCommand { get; set; }

        public FileAnalysisViewModel()
        {
            InitVars();
            InitCommand();
        }

        public override void InitVars()
        {
            // Choices offered for grouping: source/translation, folder and file type.
            FileGroups = new ObservableCollection<KeyValueModel<FileGroupType, string>>(new List<KeyValueModel<FileGroupType, string>>() {
                new KeyValueModel<FileGroupType, string>(FileGroupType.SourceTarget, "原文译文"),
                new KeyValueModel<FileGroupType, string>(FileGroupType.Folder, "文件夹"),
                new KeyValueModel<FileGroupType, string>(FileGroupType.FileType, "文件类型")
            });
            FileGroup = FileGroups.First();
            base.InitVars();
            // A missing or empty stored value means the option was never set, so it falls back to
            // false. Going through the property setter also raises the change notice for the view.
            var IsExportWithChart = LocalClientService.GetDicStrsTableData("IsExportWithChart", null);
            if (string.IsNullOrEmpty(IsExportWithChart))
            {
                this.IsExportWithChart = false;
            }
            else
            {
                this.IsExportWithChart = bool.Parse(IsExportWithChart);
            }
        }

        /// <summary>
        /// Wraps the four totals from GetCountsDetail as chart points in fixed order; for files
        /// with no match all four values are 0.
        /// </summary>
        public List<ChartValueModel> GetCounts(string headerDisplay, FileGroupType FileGroupType)
        {
            (long charsCountWithoutSpace, long wordsCountCN, long wordsCountEN, long wordsCountInAll) = GetCountsDetail(headerDisplay, FileGroupType);
            var res = new List<ChartValueModel>() {
                new ChartValueModel() { Value = charsCountWithoutSpace },
                new ChartValueModel() { Value =  wordsCountCN},
                new ChartValueModel() { Value =  wordsCountEN},
                new ChartValueModel() { Value = wordsCountInAll }
            };
            return new List<ChartValueModel>(res);
        }

        /// <summary>
        /// Same four totals as GetCounts, in the same order, as plain numbers.
        /// </summary>
        private List<long> GetLongCounts(string headerDisplay, FileGroupType FileGroupType)
        {
            (long charsCountWithoutSpace, long wordsCountCN, long wordsCountEN, long wordsCountInAll) = GetCountsDetail(headerDisplay, FileGroupType);
            var res = new List<long> { charsCountWithoutSpace, wordsCountCN, wordsCountEN, wordsCountInAll };
            return res;
        }

        /// <summary>
        /// Matches files by comparing an enum's ToString() with headerDisplay, so "PDF" only
        /// matches a CompleteFileType whose name is exactly "PDF". For FileGroupType.Folder no
        /// filter is set, so _fileInfos stays null and the result is all zeros.
        /// </summary>
        private (long charsCountWithoutSpace, long wordsCountCN, long wordsCountEN, long wordsCountInAll) GetCountsDetail(string headerDisplay, FileGroupType FileGroupType)
        {
            if (FileInfos == null || !FileInfos.Any())
            {
                var empty = (0L, 0L, 0L, 0L);
                return empty;
            }
            List<FileAnalysisModel> _fileInfos = null;
            if (FileGroupType == FileGroupType.SourceTarget)
            {
                _fileInfos = FileInfos.Where(X => X.FileAnalysisType.ToString() == headerDisplay).ToList();
            }
            if (FileGroupType == FileGroupType.FileType)
            {
                _fileInfos = FileInfos.Where(X => X.CompleteFileType.ToString() == headerDisplay).ToList();
            }
            // Aggregate throws on an empty sequence, so an empty match must return zeros before
            // summing.
            if (_fileInfos == null || !_fileInfos.Any())
            {
                var empty = (0L, 0L, 0L, 0L);
                return empty;
            }
            // Each counter is summed across the matched files, e.g. two Word files with 100 and
            // 250 characters give 350.
            var charsCountWithoutSpace = _fileInfos.Select(X => X.CharsCountWithoutSpace).Aggregate((X, Y) => X + Y);
            var wordsCountCN = _fileInfos.Select(X => X.WordsCountCN).Aggregate((X, Y) => X + Y);
            var wordsCountEN = _fileInfos.Select(X => X.WordsCountEN).Aggregate((X, Y) => X + Y);
            var wordsCountInAll = _fileInfos.Select(X => X.WordsCountInAll).Aggregate((X, Y) => X + Y);
            return (charsCountWithoutSpace, wordsCountCN, wordsCountEN, wordsCountInAll);
        }
        /// <summary>
        /// Supplied from outside to render the current chart as an image for export;
        /// ShowChartsCommand sets it back to null when the chart display ends, and Convert uses its
        /// presence to know charts were generated.
        /// </summary>
        public Func<object> GetRenderChartImage;

        public void UpdatePoints()
        {
            // New collections are assigned rather than refilled, so each property setter raises a
            // change notice and the charts rebind.
            SourcePoints = new ObservableCollection<ChartValueModel>(GetCounts(FileAnalysisType.Source.ToString(), FileGroupType.SourceTarget));
            TargetPoints = new ObservableCollection<ChartValueModel>(GetCounts(FileAnalysisType.Target.ToString(), FileGroupType.SourceTarget));
            PdfPoints = new ObservableCollection<ChartValueModel>(GetCounts("PDF", FileGroupType.FileType));
            WordPoints = new ObservableCollection<ChartValueModel>(GetCounts("Word", FileGroupType.FileType));
            ExcelPoints = new ObservableCollection<ChartValueModel>(GetCounts("Excel", FileGroupType.FileType));
            PptPoints = new ObservableCollection<ChartValueModel>(GetCounts("PPT", FileGroupType.FileType));
        }

        public ICommand ShowChartsCommand { get; set; }

        public override void InitCommand()
        {
            // Totals are recomputed right before the charts are shown, so they reflect the current
            // file list.
            ShowChartsCommand = new RelayCommand(() =>
            {
                UpdatePoints();
                this.ShowCharts(() =>
                {
                    GetRenderChartImage = null;
                });
            }, () => { return FileInfos != null && FileInfos.Any(); });
            // Hands the newly selected group key to MessageBase under "UpdateFileGroupKey"; it
            // needs a loaded list to run.
            FileGroupChangedCommand = new RelayCommand(() =>
            {
                MessageBase.NotifyObject("UpdateFileGroupKey", FileGroup.Key);
            }, () => { return FileInfos != null && FileInfos.Any(); });
            SkipLoadCommand = new RelayCommand(() =>
            {
                // Only sets a flag; stopping the load is left to whatever reads IsCancelLoad.
                IsCancelLoad = true;
            }, () => IsStartHandleFiles);
        }

        public override ViewEnum? ViewEnum { get { return Enums.ViewEnum.FileAnalysisView; } }

        public override Action<List<string>> HandleFileAction
        {
            get
            {
                // Dropped paths are passed on to MessageBase under "HandleFileAnalysis" rather
                // than processed here; the error handler rethrows, so failures reach the caller.
                // The setter is empty, so this action cannot be replaced.
                return (filePaths) =>
                {
                    this.Execute(() =>
                    {
                        MessageBase.NotifyObject("HandleFileAnalysis", filePaths);
                    }, "HandleFileAction", null, (ex) => { throw ex; });
                };
            }
            set
            {
            }
        }

        public override ICommand RemoveItemCommand
        {
            get
            {
                // A new command is built on every read of the property.
                return new RelayCommand((object obj) =>
                {
                    var fileInfo = obj as ConvertModel;
                    if (fileInfo != null)
                    {
                        // An item that is still processing stays in the list, yet the empty-list
                        // check and chart refresh below still run.
                        if (fileInfo.Status != ConvertStatus.Processing)
                        {
                            FileInfos.Remove(fileInfo as FileAnalysisModel);
                            MessageBase.NotifyObject("RemoveFileAnalysis", fileInfo as FileAnalysisModel);
                        }
                        // Once the last file is gone the view drops back to its initial loading
                        // state.
                        if (!FileInfos.Any())
                        {
                            LoadingType = LoadingType.Init;
                        }
                        UpdatePoints();
                    }
                }, (object obj) => { var fileInfo = obj as ConvertModel; return fileInfo == null || fileInfo.Status != ConvertStatus.Processing; });
            }
            set
            {
            }
        }

        /// <summary>
        /// Empties the current series, then UpdatePoints replaces them; when FileInfos is already
        /// empty every new point is 0.
        /// </summary>
        private void ClearPoints()
        {
            if (SourcePoints != null)
            {
                SourcePoints.Clear();
            }
            if (TargetPoints != null)
            {
                TargetPoints.Clear();
            }
            if (PdfPoints != null)
            {
                PdfPoints.Clear();
            }
            if (WordPoints != null)
            {
                WordPoints.Clear();
            }
            if (ExcelPoints != null)
            {
                ExcelPoints.Clear();
            }
            if (PptPoints != null)
            {
                PptPoints.Clear();
            }
            UpdatePoints();
        }

        public override ICommand ClearListCommand
        {
            get
            {
                // FileInfos is cleared before ClearPoints, so the recomputed chart series all come
                // out as zeros.
                return new RelayCommand(() =>
                {
                    LoadingType = LoadingType.Init;
                    FileInfos.Clear();
                    ClearPoints();
                    MessageBase.Notify("ClearFileAnalysis", "");
                }, () => { return FileInfos.Count > 0 && !FileInfos.Any(x => x.Status == ConvertStatus.Processing) && LoadingType != LoadingType.Init && LoadingType != LoadingType.Loading && LoadingType != LoadingType.Loading && !IsConverting; });
            }
            set
            {
            }
        }

        /// <summary>
        /// With IsCurrentPath the output goes beside the input file, e.g. "D:\in\a.docx" gives
        /// "D:\in"; otherwise the configured OutputPath is used.
        /// </summary>
        public override string GetConvertOutputPath(string FilePath)
        {
            var _OutputPath = string.Empty;
            if (IsCurrentPath)
            {
                _OutputPath = Path.GetDirectoryName(FilePath);
            }
            else
            {
                _OutputPath = OutputPath;
            }
            return _OutputPath;
        }


        public override ICommand HandleCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The whole list is exported, not only the selected files.
                    Convert(FileInfos.ToList());
                }, () =>
                {
                    // The can-execute check also updates IsQuickShow, so it changes with every
                    // requery of this command.
                    IsQuickShow = FileInfos != null && FileInfos.Any(x => x.IsSelected);
                    if (FileInfos != null && FileInfos.Count > 0)
                    {
                        if (!FileInfos.Any(x => x.Status == ConvertStatus.Processing))
                        {
                            if (!FileInfos.Any(x => x.Status == ConvertStatus.Canceling) && !IsConverting)
                            {
                                // Export is possible only with files loaded, none processing or
                                // canceling, no running conversion and loading finished.
                                return LoadingType != LoadingType.Init && LoadingType != LoadingType.Loading && LoadingType != LoadingType.Loading;
                            }
                        }
                    }
                    return false;
                });
            }
            set
            {
            }
        }
        /// <summary>
        /// Runs as async void, so the caller does not wait; progress and outcome come back only
        /// through the properties and callbacks below.
        /// </summary>
        public override async void Convert(List<FileAnalysisModel> fileInfoList)
        {
            #region 表格导出
            // With the chart option on, the export is refused until a chart has been shown and the
            // image delegate is set, and the user is told to generate the charts first.
            if (IsExportWithChart && GetRenderChartImage == null)
            {
                RequestViewHelper.Info("当勾选了 \"导出数据时导出柱状图\" 选项时：\r\n请先生成柱状图调整好界面显示后再导出数据。");
                return;
            }
            BeginConvert();
            var _OutputPath = OutputPath;
            // Progress starts at one step, then is reset to the number of groups once the groups
            // are known.
            TotalCount = 1;
            Index = 0;
            List<FileAnalysisHelper.ExportListModel> exportItems = null;
            // The key function picks the grouping: folder path, source/translation type or file
            // type.
            switch (FileGroup.Key)
            {
                case FileGroupType.Folder:
                    {
                        exportItems = GetExportItems(fileInfoList, X => X.DirName);
                        break;
                    }
                case FileGroupType.SourceTarget:
                    {
                        exportItems = GetExportItems(fileInfoList, X => X.FileAnalysisType);
                        break;
                    }
                case FileGroupType.FileType:
                    {
                        exportItems = GetExportItems(fileInfoList, X => X.CompleteFileType);
                        break;
                    }
            }
            TotalCount = exportItems.Count;
            Index = 0;
            // The chart image is taken once, before the export starts; with no delegate, null is
            // passed and no chart is included.
            var chart = GetRenderChartImage == null ? null : GetRenderChartImage.Invoke();
            // The progress callback reports the overall percent and the index of the current
            // group.
            await this.ExecuteRequestIMTask(FileAnalysisHelper.ExportXlsx(_OutputPath, exportItems, FileGroup.Key, (percent, index) =>
            {
                TotalPercent = percent;
                Index = index;
            }, chart), "ExportXlsx", (str) =>
            {
                EndConvert();
                // On success the result string is handed to OpenFileCommand if the user agrees to
                // open the file.
                RequestViewHelper.Confirm("已完成！是否打开表格文件？", () =>
                {
                    OpenFileCommand.Execute(str);
                });
            }, (ex) =>
            {
                // On failure the conversion state is ended and commands are requeried, so buttons
                // such as export and clear are enabled again.
                EndConvert();
                CommandManager.InvalidateRequerySuggested();
            }, null);
            #endregion
        }

        /// <summary>
        /// Builds one export block per distinct key, in first-seen order as returned by GroupBy.
        /// </summary>
        private List<FileAnalysisHelper.ExportListModel> GetExportItems<T>(List<FileAnalysisModel> fileInfoList, Func<FileAnalysisModel, T> groupFunc)
        {
            var gros = GetGroups(fileInfoList, groupFunc);
            var xgro = gros.Select(X => new { X.Key, Files = X.ToList() }).ToList();
            var exportItems = xgro.Select((X) =>
            {
                return new Client.Modules.Components.LocalHelper.FileAnalysisHelper.ExportListModel()
                {
                    Header = GetKeyHeader(X.Key),
                    UnUsedIndexs = X.Files.Where(Y => Y.Status == ConvertStatus.UnUsed).Select(Z => X.Files.IndexOf(Z) + 1).ToList(),
                    Items = X.Files.Select((Y) =>
                    {
                        // Both dates stay null when the file cannot be read; the error is logged
                        // and the row is still exported.
                        DateTime? CreationTime = null;
                        DateTime? LastWriteTime = null;
                        try
                        {
                            var FileInfo = new FileInfo(Y.FilePath);
                            // Taking .Date keeps the date only, with the time of day
                            // set to midnight.
                            CreationTime = FileInfo.CreationTime.Date;
                            LastWriteTime = FileInfo.LastWriteTime.Date;
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex.Message, ex);
                        }
                        return new Client.Modules.Components.LocalHelper.DetailModel()
                        {
                            序号 = X.Files.IndexOf(Y) + 1,
                            文件名 = Y.FileName,
                            文件名中文译名 = Y.FileNameCN,
                            文件字数 = Y.WordsCountInAll,
                            文件字符数 = Y.CharsCountWithoutSpace,
                            页数 = Y.Pages,
                            语种 = Y.Language.ToString().ToDisplayFlag(),
                            文件类型 = Path.GetExtension(Y.FileName),
                            文件存放地址 = Y.DirName,
                            文件修改日期 = LastWriteTime,
                            文件创建日期 = CreationTime
                        };
                    }).ToList()
                };
            }).ToList();
            return exportItems;
            // Local function declared after the return; C# allows this and it is still called
            // above.
            IEnumerable<IGrouping<T, FileAnalysisModel>> GetGroups(List<FileAnalysisModel> X, Func<FileAnalysisModel, T> groupfunc)
            {
                return X.GroupBy(Y => groupfunc(Y));
            }
        }

        private string GetKeyHeader(object key)
        {
            // Only source/translation keys under the SourceTarget grouping get a display label:
            // Target becomes "译文", any other type "原文".
            if (key is FileAnalysisType)
            {
                var _key = (FileAnalysisType)key;
                if (FileGroup.Key == FileGroupType.SourceTarget)
                {
                    if (_key == FileAnalysisType.Target)
                    {
                        return "译文";
                    }
                    else
                    {
                        return "原文";
                    }
                }
            }
            // Other keys use their text form, e.g. a folder path stays the header as it is.
            return key.ToString();
        }
    }

}
