/*
 * The module's local work for the memories-and-files window: the new memory library dialog, the
 * translate options of one file of the file translation list, the choice of files to translate,
 * and what a file to translate is.
 */
using Client.Controls.Base;
using Client.Modules.Components.Models;
using Client.Modules.Components.ViewModels;
using Client.Modules.Components.Views;
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Windows;

namespace Client.Modules.Components.LocalHelper
{
    public partial class LocalHelper
    {
        /// <summary>The new memory library dialog; ok runs when a library was added, cancel when it closes without.</summary>
        public static void ShowAddMemory(Action ok, Action cancel = null)
        {
            RequestViewHelper.ShowView(new ShowViewModel
            {
                ViewType = ViewType.FirstStored,
                WindowTitle = LangHelper.Language.StringWindow_AddMemoryLib,
                DataContext = new NewAddMemoryViewModel(),
            }, new NewAddMemoryView(), vm => ok?.Invoke(), vm => cancel?.Invoke());
        }

        /// <summary>
        /// The translate options of one file, shown with the file's options: each change is handed
        /// to changed, start translates the file with them, cancel runs when it closes without OK.
        /// </summary>
        public static void ShowSingleTranslateOptionsView(TranslateModel model, Action<SetTranslateOptionsViewModel> changed, Action cancel, Action<SetTranslateOptionsViewModel> start)
        {
            var vm = new SetTranslateOptionsViewModel(true) { TranslateModel = model };
            vm.UpdateTranslateOptionsStatus();
            vm.NotifyAction = changed;
            vm.ToTranslateAction = options =>
            {
                start(options);
                options.IsClose = true;
            };
            RequestViewHelper.ShowView(new ShowViewModel
            {
                ViewType = ViewType.FirstStored,
                WindowTitle = Path.GetFileName(model.SourcePath),
                DataContext = vm,
            }, new SetTranslateOptionsView(), null, options => cancel?.Invoke());
        }

        /// <summary>The files chosen to translate (null when none is): their names in the folder SelectPath.</summary>
        public static OpenFileDialogEx GetDirSelectFiles()
        {
            var dialog = new OpenFileDialog
            {
                Multiselect = true,
                InitialDirectory = OpenFileDialogEx.InitialDirectory,
                Filter = string.Format("{0}|{0}", string.Join(";", TranslateFileFormats.Split(',').Select(X => "*" + X))),
            };
            if (dialog.ShowDialog() != true)
                return null;
            OpenFileDialogEx.InitialDirectory = Path.GetDirectoryName(dialog.FileNames[0]);
            return new OpenFileDialogEx { SelectPath = OpenFileDialogEx.InitialDirectory, FileNames = dialog.FileNames.Select(Path.GetFileName).ToArray() };
        }

        public static bool IsSplitSet(string path) => path.IsSplitSet();

        public static bool isPdf(string path) => path.isPdf();

        public static bool isImage(string path) => path.isImage();

        public static bool isWord(string path) => path.isWord();
    }
}
