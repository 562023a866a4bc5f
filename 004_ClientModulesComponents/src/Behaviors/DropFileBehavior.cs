/*
 * Accepts files and folders dropped onto a WPF element and turns them into a list of file paths
 * for a translation view model. CanDrag keeps the element's AllowDrop in step. On drop, the
 * handler runs BeforeHandleDropFileAction and gathers the paths on a worker thread. If the
 * FilesTranslateViewModel in DataContext still reports IsGetFilesBusy, it passes the list to
 * HandleFileAction and DropEndCommand. Folder contents are searched recursively for a fixed set of
 * extensions, while directly dropped files go through FileValidate. Any failure is logged, shown
 * to the user and reported through DropErrorAction.
 */
using Client.Controls.Base;
using Client.Modules.Components.ViewModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;
using static Client.Controls.Base.LangHelper;

namespace Client.Modules.Components.Behaviors
{
    public class DropFileBehavior : Behavior<FrameworkElement>
    {
        public static readonly DependencyProperty CanDragProperty =
            DependencyProperty.Register("CanDrag", typeof(bool), typeof(DropFileBehavior),
              new PropertyMetadata(true, (s, e) =>
              {
                  // Mirrors CanDrag onto AllowDrop only once the behavior is attached; OnAttached
                  // copies any value set before attachment.
                  if (e.NewValue != null)
                  {
                      if (s is DropFileBehavior be && be.AssociatedObject != null)
                      {
                          be.AssociatedObject.AllowDrop = bool.Parse(e.NewValue.ToString());
                      }
                  }
              }));

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.AllowDrop = CanDrag;
            AssociatedObject.Drop += AssociatedObject_Drop;
        }

        public bool CanDrag
        {
            get { return (bool)GetValue(CanDragProperty); }
            set { SetValue(CanDragProperty, value); }
        }

        public static readonly DependencyProperty DropErrorActionProperty =
            DependencyProperty.Register(nameof(DropErrorAction), typeof(Action), typeof(DropFileBehavior));
        /// <summary>
        /// This handler is async void because it is an event handler. Exceptions from HandleFiles,
        /// including those thrown inside the worker task, are rethrown at the await and land in the
        /// catch below.
        /// </summary>
        private async void AssociatedObject_Drop(object sender, DragEventArgs e)
        {
            if (CanDrag)
            {
                List<string> Files = null;
                try
                {
                    BeforeHandleDropFileAction?.Invoke();
                    var files = await HandleFiles(e);
                    Files = files;
                    FilesTranslateViewModel dataContext = AssociatedObject.DataContext as FilesTranslateViewModel;
                    // IsGetFilesBusy is read again after the await because it may have changed
                    // while files were scanned; when it is false, the list is dropped and
                    // EndAction is not called.
                    if (dataContext.IsGetFilesBusy)
                    {
                        EndAction(Files);
                    }

                }
                catch (Exception ee)
                {
                    Lib.Log.Log.Error(ee.Message, ee);
                    RequestViewHelper.Info(Language.StringCode_ContainsBadFiles);
                    DropErrorAction?.Invoke();
                }
            }
        }

        public Action DropErrorAction
        {
            get { return (Action)GetValue(DropErrorActionProperty); }
            set { SetValue(DropErrorActionProperty, value); }
        }

        /// <summary>
        /// Returns null when the drop is not a file drop, or when IsGetFilesBusy is false before or
        /// after the scan. The DataContext must be a FilesTranslateViewModel; otherwise dataContext
        /// is null, the member access throws, and the drop handler catches and reports it.
        /// </summary>
        private async Task<List<string>> HandleFiles(DragEventArgs e)
        {
            FilesTranslateViewModel dataContext = AssociatedObject.DataContext as FilesTranslateViewModel;
            List<string> dropFiles;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                if (!dataContext.IsGetFilesBusy)
                {
                    return null;
                }
                dropFiles = await Task.Run(() =>
                {

                    // This local list, not the Filters property, decides which files are taken
                    // from dropped folders.
                    var filter = ".doc,.docx,.xls,.xlsx,.ppt,.pptx,.bmp,.jpeg,.jpg,.gif,.jfif,.jp2,.png,.tif,.tiff,.txt,.odt,.pdf";
                    var Filters = filter.Split(',');
                    List<FileInfo> fileinfos = ((Array)e.Data.GetData(DataFormats.FileDrop)).Cast<string>().Select(str => new FileInfo(str)).ToList();
                    // Each dropped directory is searched through all its subfolders once per
                    // extension; for example, a folder holding a.pdf and sub/b.txt yields both
                    // paths. The busy flag is re-read for each folder, so clearing it skips the
                    // folders not yet searched.
                    List<string> directories = (from file in fileinfos where (file.Attributes & FileAttributes.Directory) == FileAttributes.Directory select file).ToList().SelectMany(file =>
                    {
                        if (dataContext.IsGetFilesBusy)
                        {
                            return Filters.SelectMany(filte => Directory.GetFiles(file.FullName, $"*{filte}", SearchOption.AllDirectories));
                        }
                        return Enumerable.Empty<string>();
                    }).Where(X => X != null).ToList();

                    // Directly dropped entries are kept only if FileValidate accepts them, and
                    // folder results are appended after them. Distinct removes any path found more
                    // than once, such as one matched by more than one pattern.
                    var tem = fileinfos
                    .Where(file => Core.ClientService.DataContract.FileValidate.ValidateFileForTranslate(file.FullName))
                    .Select(t => t.FullName)
                    .Concat(directories)
                    .Distinct()
                    .Where(X => X != null)
                    .ToList();


                    if (!dataContext.IsGetFilesBusy)
                    {
                        return null;
                    }

                    return tem;
                });
            }
            else
            {
                // Non-file data, such as dragged text, is treated as a bad drop: the user is told,
                // DropErrorAction runs, and the method returns null.
                RequestViewHelper.Info(Language.StringCode_ContainsBadFiles);
                DropErrorAction?.Invoke();
                dropFiles = await Task.Run(() =>
       {
           List<string> files = null;
           return files;
       });
            }
            return dropFiles;
        }

        /// <summary>
        /// Hands the list to the bound action first, then to the command.
        /// InvalidateRequerySuggested makes WPF re-query CanExecute on commands whose state may
        /// depend on the new files.
        /// </summary>
        public void EndAction(List<string> Files)
        {
            HandleFileAction?.Invoke(Files);
            DropEndCommand?.Execute(Files);
            CommandManager.InvalidateRequerySuggested();
        }


        public static readonly DependencyProperty DropEndCommandProperty =
            DependencyProperty.Register(nameof(DropEndCommand), typeof(ICommand), typeof(DropFileBehavior),
              new PropertyMetadata(null));

        public ICommand DropEndCommand
        {
            get { return (ICommand)GetValue(DropEndCommandProperty); }
            set { SetValue(DropEndCommandProperty, value); }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            this.AssociatedObject.Drop -= AssociatedObject_Drop;
        }

        public List<string> Files = new List<string>();
        public bool AutoToHandleFileAction { get; set; } = true;


        public static readonly DependencyProperty HandleFileActionProperty =
            DependencyProperty.Register(nameof(HandleFileAction), typeof(Action<List<string>>), typeof(DropFileBehavior),
              new PropertyMetadata(null));

        public Action<List<string>> HandleFileAction
        {
            get { return (Action<List<string>>)GetValue(HandleFileActionProperty); }
            set { SetValue(HandleFileActionProperty, value); }
        }

        public static readonly DependencyProperty FiltersProperty =
            DependencyProperty.Register(nameof(Filters), typeof(string[]), typeof(DropFileBehavior),
              new PropertyMetadata(null));

        public string[] Filters
        {
            get { return (string[])GetValue(FiltersProperty); }
            set { SetValue(FiltersProperty, value); }
        }

        public static readonly DependencyProperty FilterStringProperty =
            DependencyProperty.Register(nameof(FilterString), typeof(string), typeof(DropFileBehavior),
              new PropertyMetadata(null));

        public string FilterString
        {
            get { return (string)GetValue(FilterStringProperty); }
            set { SetValue(FilterStringProperty, value); }
        }

        public static readonly DependencyProperty IsToOKProperty =
            DependencyProperty.Register(nameof(IsToOK), typeof(bool), typeof(DropFileBehavior),
              new PropertyMetadata(false));

        public bool IsToOK
        {
            get { return (bool)GetValue(IsToOKProperty); }
            set { SetValue(IsToOKProperty, value); }
        }

        public static readonly DependencyProperty TagProperty =
            DependencyProperty.Register(nameof(Tag), typeof(object), typeof(DropFileBehavior),
              new PropertyMetadata(null));

        public object Tag
        {
            get { return (object)GetValue(TagProperty); }
            set { SetValue(TagProperty, value); }
        }

        public static readonly DependencyProperty BeforeHandleDropFileActionProperty =
            DependencyProperty.Register(nameof(BeforeHandleDropFileAction), typeof(Action), typeof(DropFileBehavior),
              new PropertyMetadata(null));

        public Action BeforeHandleDropFileAction
        {
            get { return (Action)GetValue(BeforeHandleDropFileActionProperty); }
            set { SetValue(BeforeHandleDropFileActionProperty, value); }
        }
    }
}
