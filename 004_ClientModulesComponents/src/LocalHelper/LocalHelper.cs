/*
 * The module's hub of local work (partial: other areas add their members in LocalHelper.<Area>.cs).
 * This part serves the converter tools and the file analysis: the pickers of files and folders,
 * the files of a pick that a tool can take, the rows of the lists (read from the files: size,
 * pages, thumbnails, word counts), opening results, and the two windows.
 */
using Client.Common;
using Client.Common.Base;
using Client.Controls.Base;
using Client.EntityModels.Enums;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Extessions;
using Client.Modules.Components.Models;
using Client.Modules.Components.ViewModels;
using Client.Modules.Components.ViewModels.ConverterViewModels;
using Client.Modules.Components.Views;
using Client.Modules.Components.Views.ConverterViews;
using Client.Service.WcfService;
using Core.ClientService.Client;
using Core.ClientService.DataContract;
using Lib.Log;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Client.Modules.Components.LocalHelper
{
    public partial class LocalHelper
    {
        /// <summary>The files each tool takes, by extension.</summary>
        static string[] Extensions(ViewEnum view)
        {
            // Any view not named below takes only PDFs. The extensions are lowercase with their
            // dot, because GetAllConverterFilesFromPaths lowercases each file's extension before
            // looking it up here.
            switch (view)
            {
                case ViewEnum.OfficeToPdfView:
                    return new[] { ".doc", ".docx", ".xls", ".xlsx", ".ppt", ".pptx" };
                case ViewEnum.WordCombinedView:
                case ViewEnum.WordSplitView:
                    return new[] { ".docx" };
                case ViewEnum.FileAnalysisView:
                    return new[] { ".docx", ".xlsx", ".pptx", ".pdf", ".txt" };
                default:
                    return new[] { ".pdf" };
            }
        }

        /// <summary>
        /// The filter puts the same pattern list on both sides of the bar, as its label and as its
        /// pattern. For FileAnalysisView that is
        /// "*.docx;*.xlsx;*.pptx;*.pdf;*.txt|*.docx;*.xlsx;*.pptx;*.pdf;*.txt". The action runs
        /// only when the dialog ends with OK, so a cancel passes nothing on.
        /// </summary>
        public static void GetSelectFiles(ViewEnum view, Action<string[]> action)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog
            {
                Multiselect = true,
                Filter = string.Format("{0}|{0}", string.Join(";", Extensions(view).Select(X => "*" + X))),
            };
            if (dialog.ShowDialog() == true)
                action(dialog.FileNames);
        }

        /// <summary>
        /// The folder comes back as a one-element array, the same shape as the picks of
        /// GetSelectFiles. GetAllConverterFilesFromPaths later expands such a folder into the files
        /// below it.
        /// </summary>
        public static void GetSelectFolders(Action<string[]> action)
        {
            var result = ShowSelectDirectory();
            if (result.flag == true)
                action(new[] { result.path });
        }

        /// <summary>
        /// The flag is true on OK and false otherwise, with a null path; it is never null. The
        /// dialog is disposed once its result is read.
        /// </summary>
        public static (bool? flag, string path) ShowSelectDirectory()
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
                return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK ? (true, dialog.SelectedPath) : (false, null);
        }

        /// <summary>The picked files, and the files below the picked folders, that the tool takes.</summary>
        public static Task<List<string>> GetAllConverterFilesFromPaths(ViewEnum view, string[] paths)
        {
            // Folders are searched through all their subfolders, and any other path is kept as
            // given. Distinct drops a file reached twice. For WordSplitView, the paths ["C:\a",
            // "C:\a\x.DOCX"] give C:\a\x.DOCX from the folder and again directly; the lowercased
            // ".docx" matches, and one entry is left.
            return Task.Run(() => paths
                .SelectMany(path => Directory.Exists(path) ? Directory.GetFiles(path, "*", SearchOption.AllDirectories) : new[] { path })
                .Where(path => Extensions(view).Contains(Path.GetExtension(path).ToLowerInvariant()))
                .Distinct().ToList());
        }

        public static TransFileType GetTransFileType(string path)
        {
            // A null path counts as empty, so it falls to Files. So does a name without an
            // extension. Lowercasing maps ".PDF" to PDF.
            switch (Path.GetExtension(path ?? "").ToLowerInvariant())
            {
                case ".doc":
                case ".docx":
                    return TransFileType.Word;
                case ".xls":
                case ".xlsx":
                    return TransFileType.Excel;
                case ".ppt":
                case ".pptx":
                    return TransFileType.PPT;
                case ".pdf":
                    return TransFileType.PDF;
                case ".txt":
                    return TransFileType.TXT;
                default:
                    return TransFileType.Files;
            }
        }

        /// <summary>The UI text of a menu tag (or a StringMenu_ name); the tag itself when there is none and isTagWhenMissing.</summary>
        public static string GetMenuHeaderWithTag(string tag, bool isTagWhenMissing)
        {
            // The language key comes from the menu tag dictionary, or else it is built as
            // "StringMenu_" plus the tag. For example, a tag "Converter" with no entry gives
            // "StringMenu_Converter". The key is then turned into UI text.
            var label = (LocalClientService.GetMenuTagToLabelDic().TryGetValue(tag, out var key) ? key : "StringMenu_" + tag).ToAllMatchLangString();
            // Without isTagWhenMissing, an empty or null label is returned as it is.
            return string.IsNullOrEmpty(label) && isTagWhenMissing ? tag : label;
        }

        /// <summary>The UI name of a language by its flag code; the code itself when there is none and isCodeWhenMissing.</summary>
        public static string GetFlagNameWithLangCode(string code, bool isCodeWhenMissing)
        {
            // The code is looked up as a flag code. Without isCodeWhenMissing, an empty or null
            // name is returned as it is.
            var name = code.ToLangString(ToLangType.Flag);
            return string.IsNullOrEmpty(name) && isCodeWhenMissing ? code : name;
        }

        public static void ShowConverterView()
        {
            var vm = new ConverterViewModel();
            var view = new ConverterView { DataContext = vm };
            // The window is shown without blocking; the view model's LoadedAction waits until the
            // view has loaded.
            view.Loaded += (s, e) => vm.LoadedAction();
            view.Show();
        }

        /// <summary>The file analysis window; the files it is given are counted here ("HandleFileAnalysis").</summary>
        public static void ShowFileAnalysisView()
        {
            var vm = new FileAnalysisViewModel();
            // MessageData must be a List<string>, since the cast throws on any other type. The
            // work goes to the LocalHelper that the view model holds.
            var token = EventAggregatorHelper.EventAggregator.GetEvent<MessageEvent>()
                .Subscribe("HandleFileAnalysis", arg => vm.LocalHelper.HandleFileAnalysis(vm, (List<string>)arg.MessageData), true);
            var view = new FileAnalysisView { DataContext = vm };
            view.Loaded += (s, e) => vm.LoadedAction();
            // Disposing the token when the window closes stops later "HandleFileAnalysis" messages
            // from reaching this view model.
            view.Closed += (s, e) => token.Dispose();
            view.Show();
        }

        public async void HandleFileAnalysis(FileAnalysisViewModel vm, List<string> paths)
        {
            vm.IsCancelLoad = false;
            vm.IsStartHandleFiles = true;
            // Paths already listed are dropped, so a file handed in twice keeps one row. For
            // example, with a.docx listed and paths [a.docx, b.pdf], only b.pdf is counted and the
            // index shows "1/1".
            var newPaths = paths.Except(vm.FileInfos.Select(X => X.FilePath)).ToList();
            var models = await vm.ExecuteRequestTask(BuildFileAnalysisModelsAsync(newPaths, index =>
            {
                vm.IndexText = $"{index}/{newPaths.Count}";
                // The progress index starts at 1, so index - 1 is the file now being counted.
                vm.LoadingText = newPaths[index - 1];
            }, () => vm.IsCancelLoad), "BuildFileAnalysisModelsAsync");
            // The rows are added on the UI dispatcher. A null result adds nothing.
            vm.RunWithUIDispatcher(() => vm.FileInfos.AddRange(models ?? new List<FileAnalysisModel>()));
            vm.IsStartHandleFiles = false;
            vm.LoadingType = LoadingType.Completed;
            // UpdatePoints runs only after the new rows are in FileInfos and the loading flags are
            // reset.
            vm.UpdatePoints();
        }

        /// <summary>Opens the file (or folder) with its program; with dir, the folder holding it, the file selected.</summary>
        public void OpenFilePath(string path, bool dir = false)
        {
            // A null or empty path does nothing.
            if (string.IsNullOrEmpty(path))
                return;
            if (dir)
                Process.Start("explorer.exe", $"/select,\"{path}\"");
            else
                Process.Start(path);
        }

        public Task<List<OfficeModel>> BuildOfficeDatasAsync(string[] paths, Action<int> progress, Func<bool> isCancel)
        {
            // The cancel flag is read before each file, so a cancel returns the rows built so far.
            // Progress gets the 1-based number of the file before its row is made.
            return Task.Run(() =>
            {
                var models = new List<OfficeModel>();
                for (var i = 0; i < paths.Length && !isCancel(); i++)
                {
                    progress(i + 1);
                    // SizeText reads the file's length from disk, and FileInfo.Length throws for a
                    // file that is not there.
                    models.Add(new OfficeModel { FileName = Path.GetFileName(paths[i]), DisplayName = Path.GetFileName(paths[i]), FilePath = paths[i], Size = SizeText(paths[i]), Status = ConvertStatus.Waiting });
                }
                return models;
            });
        }

        /// <summary>The rows of the files, with the pages and first-page thumbnail of the PDFs; a PDF that can't be opened is unusable.</summary>
        public Task<List<PdfModel>> BuildPdfConverterModelsAsync(List<string> paths, Action<int> progress, Func<bool> isCancel)
        {
            return BuildPdfModelsAsync(paths, progress, isCancel, true);
        }

        /// <summary>As BuildPdfConverterModelsAsync, without thumbnails.</summary>
        public Task<List<PdfModel>> BuildPdfPageDataAsync(List<string> paths, Action<int> progress, Func<bool> isCancel)
        {
            return BuildPdfModelsAsync(paths, progress, isCancel, false);
        }

        /// <summary>
        /// Only files with a .pdf extension are opened. Any other file keeps 0 pages and stays
        /// Waiting.
        /// </summary>
        Task<List<PdfModel>> BuildPdfModelsAsync(List<string> paths, Action<int> progress, Func<bool> isCancel, bool withThumbnail)
        {
            return Task.Run(() =>
            {
                var models = new List<PdfModel>();
                for (var i = 0; i < paths.Count && !isCancel(); i++)
                {
                    progress(i + 1);
                    var path = paths[i];
                    var model = new PdfModel { FileName = Path.GetFileName(path), FilePath = path, FileType = Path.GetExtension(path), Size = SizeText(path), Status = ConvertStatus.Waiting };
                    if (GetTransFileType(path) == TransFileType.PDF)
                    {
                        // The PDF is opened with a null password. A null document marks the row
                        // UnUsed with 0 pages, and no thumbnail is read.
                        var document = PdfHelper.OpenPdfWithPassword(path, null);
                        model.Pages = document?.Pages.Count ?? 0;
                        model.Status = document == null ? ConvertStatus.UnUsed : ConvertStatus.Waiting;
                        if (document != null && withThumbnail)
                            model.PdfFirstPageThumbnail = PdfHelper.GetPdfFirstPageThumbnailImage(document);
                    }
                    models.Add(model);
                }
                return models;
            });
        }

        /// <summary>The pages of a PDF with their thumbnails, numbered from 1; progress hears (page from 0, pages).</summary>
        public Task<IEnumerable<PdfPageModel>> BuildSinglePdfAllPageDataAsync(string path, Action<int, int> progress)
        {
            return Task.Run(() =>
            {
                // The thumbnails are read with an empty password. A null result becomes an empty
                // list, so the PDF yields no pages.
                var thumbnails = PdfHelper.GetPdfAllPageThumbnailToBitmapImage(path, "", progress) ?? new List<System.Windows.Media.Imaging.BitmapImage>();
                return thumbnails.Select((thumbnail, i) => new PdfPageModel
                {
                    FileName = Path.GetFileName(path),
                    FilePath = path,
                    SrcPdfPath = path,
                    PageThumbnail = thumbnail,
                    PageIndex = i + 1,
                    PagesCount = thumbnails.Count,
                    Status = ConvertStatus.Waiting,
                }).ToList().AsEnumerable();
            });
        }

        /// <summary>
        /// The rows of the file analysis: each file counted by the server. Files in the folder that
        /// translations are saved in (TranslatePath) are translations, the others sources; a file
        /// that can't be counted is unusable.
        /// </summary>
        public async Task<List<FileAnalysisModel>> BuildFileAnalysisModelsAsync(List<string> paths, Action<int> progress, Func<bool> isCancel)
        {
            // The folder setting is read once for all files. When it is empty, every file counts
            // as a source; otherwise a file is a translation when its path starts with it,
            // ignoring case.
            var translatePath = LocalClientService.GetDicStrsTableData("TranslatePath");
            var models = new List<FileAnalysisModel>();
            // The files are counted one after another, and the cancel flag is checked between
            // them.
            for (var i = 0; i < paths.Count && !isCancel(); i++)
            {
                progress(i + 1);
                var path = paths[i];
                var model = new FileAnalysisModel
                {
                    FileName = Path.GetFileName(path),
                    FilePath = path,
                    DirName = Path.GetDirectoryName(path),
                    Size = SizeText(path),
                    CompleteFileType = GetTransFileType(path),
                    FileAnalysisType = !string.IsNullOrEmpty(translatePath) && path.StartsWith(translatePath, StringComparison.OrdinalIgnoreCase) ? FileAnalysisType.Target : FileAnalysisType.Source,
                };
                try
                {
                    // Each file goes to the server with its extension as written. A failure is
                    // caught per file: it is logged, the row is marked UnUsed, and the loop goes
                    // on with the next file.
                    var counts = await ClientManager.StatisticsWordAsync(new WordStatisticsInputDto { SourceExt = Path.GetExtension(path) }, path, null, CancellationToken.None);
                    model.Pages = counts.Pages;
                    model.CharsCountWithoutSpace = counts.CharsCountWithoutSpace;
                    model.WordsCountCN = counts.WordsCountCN;
                    model.WordsCountEN = counts.WordsCountEN;
                    model.WordsCountInAll = counts.WordsCountInAll;
                    model.Language = counts.Language;
                    model.Status = ConvertStatus.Successed;
                }
                catch (Exception ex)
                {
                    Log.Error("StatisticsWordAsync -> " + path, ex);
                    model.Status = ConvertStatus.UnUsed;
                }
                models.Add(model);
            }
            return models;
        }

        static string SizeText(string path)
        {
            var size = (double)new FileInfo(path).Length;
            var units = new[] { "B", "KB", "MB", "GB" };
            var unit = 0;
            // The size is divided by 1024 while it is at least 1024, up to GB. For example,
            // 1536000 bytes becomes 1500 KB and then 1.46484375, shown as "1.46 MB". 500 bytes
            // stays "500 B", and larger sizes stay in GB, such as 2048 GB.
            for (; size >= 1024 && unit < units.Length - 1; unit++)
                size /= 1024;
            return $"{size:0.##} {units[unit]}";
        }
    }
}
