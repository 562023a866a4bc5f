/*
 * The list tools' base: the list of files (renumbered from 0 whenever it changes, the position
 * Convert relies on), the loading and cancelling flags, the default commands (convert every file,
 * clear, remove, cancel all, skip loading) and the steps every Convert shares: begin, stop on a
 * failure or a cancel, end, and finding the file a job wrote for the source in the target folder.
 */
using Client.Base.RelayCommand;
using Client.Common;
using Client.EntityModels.Enums;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Extessions;
using Client.Modules.Components.LocalHelper;
using Client.Modules.Components.Models;
using Client.Modules.Components.Views.ConverterViews;
using Lib.Log;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Client.Modules.Components.ViewModels.ConverterViewModels
{
    public abstract class BaseListOpreationViewModel<T> : CModelBase where T : ConvertModel
    {
        private ObservableCollection<T> _FileInfos;
        private bool _IsCancelLoad;
        private bool _IsStartHandleFiles;
        private bool _IsQuickShow;
        private bool _IsAllChecked;
        private ConvertStatus _Status;

        /// <summary>Set when a job fails in a way that stops the rest of the list.</summary>
        public bool isBreak;

        public bool IsAllCancel { get; set; }

        public CancellationTokenSource _callTokenSource;

        public BaseListOpreationViewModel()
        {
            FileInfos = new ObservableCollection<T>();
            HandleNoFilesAction = () => LoadingType = LoadingType.Completed;
        }

        public ObservableCollection<T> FileInfos
        {
            get { return _FileInfos; }
            set
            {
                _FileInfos = value;
                if (value != null)
                    value.CollectionChanged += (s, e) => { for (var i = 0; i < value.Count; i++) value[i].Index = i; };
                RaisePropertyChanged("FileInfos");
            }
        }

        public bool IsCancelLoad
        {
            get { return _IsCancelLoad; }
            set { _IsCancelLoad = value; RaisePropertyChanged("IsCancelLoad"); }
        }

        public bool IsStartHandleFiles
        {
            get { return _IsStartHandleFiles; }
            set { _IsStartHandleFiles = value; RaisePropertyChanged("IsStartHandleFiles"); }
        }

        public bool IsQuickShow
        {
            get { return _IsQuickShow; }
            set { _IsQuickShow = value; RaisePropertyChanged("IsQuickShow"); }
        }

        public bool IsAllChecked
        {
            get { return _IsAllChecked; }
            set { _IsAllChecked = value; RaisePropertyChanged("IsAllChecked"); }
        }

        public ConvertStatus Status
        {
            get { return _Status; }
            set { _Status = value; RaisePropertyChanged("Status"); }
        }

        public ICommand SkipLoadCommand { get; set; }

        public virtual void InitCommand()
        {
            SkipLoadCommand = new RelayCommand(() => IsCancelLoad = true, () => IsStartHandleFiles);
        }

        /// <summary>Loads the tool's output folder settings.</summary>
        public virtual void LoadedAction()
        {
            GetOutputPath();
        }

        public virtual void Convert(List<T> fileInfoList)
        {
        }

        public virtual string GetConvertOutputPath(string FilePath)
        {
            return IsCurrentPath ? Path.GetDirectoryName(FilePath) : OutputPath;
        }

        public virtual void Successed(T file, PdfConvertType? pdfConvertType = null)
        {
            HandleTgtFilesFromModel(ViewEnum.Value, file, file.FilePath, file.TgtDir);
            file.Status = ConvertStatus.Successed;
            Index++;
            UpdateConvertPercent();
        }

        public override ICommand HandleCommand
        {
            get => new RelayCommand(() => Convert(FileInfos.ToList()), () => FileInfos.Any(X => X.Status != ConvertStatus.UnUsed) && !IsConverting);
            set { }
        }

        public override ICommand ClearListCommand
        {
            get => new RelayCommand(() =>
            {
                FileInfos.Clear();
                LoadingType = LoadingType.Init;
                UpdateIsAllChecked();
            }, () => FileInfos.Any() && !IsConverting);
            set { }
        }

        public virtual ICommand RemoveItemCommand
        {
            get => new RelayCommand<T>(model =>
            {
                if (model.Status != ConvertStatus.Processing)
                    FileInfos.Remove(model);
                if (!FileInfos.Any())
                    LoadingType = LoadingType.Init;
                UpdateIsAllChecked();
            }, model => model == null || model.Status != ConvertStatus.Processing);
            set { }
        }

        public override ICommand CancelAllCommand
        {
            get => new RelayCommand(() => CancelAllConvert(FileInfos.ToList()), () => FileInfos.Any(X => X.Status == ConvertStatus.Processing));
            set { }
        }

        public override Action HandleFilesExceptionAction
        {
            get => () =>
            {
                IsStartHandleFiles = false;
                LoadingType = LoadingType.Completed;
            };
            set { }
        }

        /// <summary>Cancels the file being worked on (its own CancelCommand) and stops the rest.</summary>
        public virtual void CancelAllConvert(List<T> fileInfoList)
        {
            fileInfoList.FirstOrDefault(X => X.Status == ConvertStatus.Processing)?.CancelCommand?.Execute(null);
            IsAllCancel = true;
        }

        public void BeginConvert()
        {
            IsConverting = true;
            ClearConvertPercent();
            TotalCount = FileInfos.Count;
            LoadingType = LoadingType.WaitForConvert;
            isBreak = false;
            IsAllCancel = false;
        }

        public void EndConvert()
        {
            IsConverting = false;
            IsAllCancel = false;
            LoadingType = LoadingType.Completed;
            FileInfos.Where(X => X.Status == ConvertStatus.ReadyToConvert).ToList().ForEach(X => X.Status = ConvertStatus.Waiting);
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>Whether the loop stops before file i: after a failure that breaks, or cancel all; the files left go back to waiting.</summary>
        public bool IsBreakOrCancel(List<T> fileInfoList, int i)
        {
            if (!isBreak && !IsAllCancel)
                return false;
            fileInfoList.Skip(i).Where(X => X.Status == ConvertStatus.ReadyToConvert).ToList().ForEach(X => X.Status = ConvertStatus.Waiting);
            return true;
        }

        /// <summary>
        /// Marks the file canceled or failed; gives back whether the rest of the list stops: it
        /// does unless the server refused this file or the user canceled it.
        /// </summary>
        public bool HandleException(Exception ex, bool isBreak, ConvertModel model)
        {
            Log.Error($"{ViewEnum} -> {model.FilePath}", ex);
            model.Status = ex is OperationCanceledException ? ConvertStatus.Canceled : ConvertStatus.Failed;
            return isBreak || !(ex is NetRpc.Contract.FaultException || ex is OperationCanceledException);
        }

        public void HandleTgtFilesFromModel(ViewEnum viewEnum, T model, string srcPath, string tgtDir)
        {
            HandleTgtFilesFromPath(viewEnum, srcPath, tgtDir, out var path);
            model.TgtPath = path;
            model.CompleteFileType = GetConvertCompleteType(path);
        }

        /// <summary>The newest file in tgtDir that a job of this view wrote for the source: its name begins with the source's, and it has the view's output extension.</summary>
        public void HandleTgtFilesFromPath(ViewEnum viewEnum, string srcPath, string tgtDir, out string path)
        {
            var ext = viewEnum == Enums.ViewEnum.PdfConvertView || viewEnum == Enums.ViewEnum.WordCombinedView || viewEnum == Enums.ViewEnum.WordSplitView ? ".docx" : ".pdf";
            path = Directory.GetFiles(tgtDir, Path.GetFileNameWithoutExtension(srcPath) + "*" + ext)
                .Where(X => !string.Equals(Path.GetFullPath(X), Path.GetFullPath(srcPath), StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(File.GetLastWriteTime).FirstOrDefault();
        }

        public TransFileType GetConvertCompleteType(string path)
        {
            return Client.Modules.Components.LocalHelper.LocalHelper.GetTransFileType(path);
        }

        public void UpdateIsAllChecked()
        {
            IsAllChecked = FileInfos.Any() && FileInfos.All(X => X.IsSelected);
        }

        /// <summary>
        /// Lists the files not listed yet as build reads them (name the build for the log), with
        /// its progress shown; prepare sets each file read for the tool.
        /// </summary>
        protected Action<List<string>> LoadFilesAction(Func<List<string>, Action<int>, Func<bool>, Task<List<T>>> build, string buildName, Action<T> prepare = null)
        {
            return filePaths => this.Execute(async () =>
            {
                IsCancelLoad = false;
                var newPaths = filePaths.Except(FileInfos.Select(t => t.FilePath)).ToList();
                IsStartHandleFiles = true;
                var models = await this.ExecuteRequestTask(build(newPaths, index =>
                {
                    IndexText = $"{index}/{newPaths.Count}";
                    LoadingText = newPaths[index - 1] ?? "";
                }, () => IsCancelLoad), buildName);
                if (prepare != null)
                    models.ForEach(prepare);
                this.RunWithUIDispatcher(() => FileInfos.AddRange(models));
                IsStartHandleFiles = false;
                LoadingType = LoadingType.Completed;
                CommandManager.InvalidateRequerySuggested();
            }, "HandleFileAction", null, ex => throw ex, false);
        }
    }
}
