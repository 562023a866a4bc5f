/*
 * Builds a two-level file-type picker from a fixed dialog-style filter string and keeps its ticks
 * and summary text in step. InitFileTypes turns the filter into groups with one child per
 * extension (FileTypes), and into a flat list of the same groups plus a Custom entry (FileTypes2).
 * InitCommands wires a preset-selection handler and a per-item tick handler, and both end in
 * UpdateSelectedString. That method gathers the ticked extensions into SelectedFileExtessions and
 * writes a summary into SelectedString, whose setter copies it onto the last FileTypes2 entry. The
 * constructor does nothing, so callers must run InitFileTypes and InitCommands before any
 * selection or tick reaches the commands.
 */
using Client.Common.ViewModel;
using Client.Modules.Components.Models;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;


namespace Client.Modules.Components.ViewModels
{
    public class FileTypeFilterViewModel : ModelBase
    {
        string _SelectedMemoriesString = null;

        /// <summary>
        /// 选择的文本
        /// </summary>
        public string SelectedString
        {
            set
            {
                _SelectedMemoriesString = value;
                // Last() is the Custom entry appended by InitFileTypes, so the summary becomes
                // that entry's display name; FileTypes2 must already be filled or Last() throws.
                if (this.FileTypes2.Last() != null) this.FileTypes2.Last().DisplayName = this.SelectedString;
                NotifyPropertyChanged("SelectedString");
            }
            get
            {
                return _SelectedMemoriesString;
            }
        }

        /// <summary>
        /// Extensions of the ticked leaves without the asterisk, e.g. ".doc", filled by
        /// UpdateSelectedString.
        /// </summary>
        string[] _SelectedFileExtessions = null;
        /// <summary>
        /// 选择的扩展名
        /// </summary>
        public string[] SelectedFileExtessions
        {
            set
            {
                _SelectedFileExtessions = value;

                NotifyPropertyChanged("SelectedFileExtessions");
            }
            get
            {
                return _SelectedFileExtessions;
            }
        }

        ObservableCollection<LevelModel> _FileTypes2;
        /// <summary>
        /// Flat choice list: a copy of each group (its child items are not copied) plus a trailing
        /// Custom entry that shows the current summary.
        /// </summary>
        public ObservableCollection<LevelModel> FileTypes2
        {
            get { return _FileTypes2; }
            set
            {
                _FileTypes2 = value;
                NotifyPropertyChanged("FileTypes2");
            }
        }

        /// <summary>
        /// 文件类型选择项
        /// </summary>
        ObservableCollection<LevelModel> _FileTypes;

        /// <summary>
        /// 文件类型选择项
        /// </summary>
        public ObservableCollection<LevelModel> FileTypes
        {
            get { return _FileTypes; }
            set
            {
                _FileTypes = value;
                NotifyPropertyChanged("FileTypes");
            }
        }

        public ICommand SelectionChangedCommand { get; set; }

        /// <summary>
        /// Pairs of a label and semicolon-separated patterns, all joined by '|'; the first pair
        /// covers every extension and is left out of the groups built from it.
        /// </summary>
        string filters = "Translate files and directories|*.doc;*.docx;*.xls;*.xlsx;*.ppt;*.pptx;*.bmp;*.jpeg;*.jpg;*.gif;*.jfif;*.jp2;*.png;*.tif;*.tiff;*.txt;*.odt;*.pdf;" +
                  "|Word files and directories|*.doc;*.docx" +
                  "|Excel files and directories|*.xls;*.xlsx" +
                  "|Ppt files and directories|*.ppt;*.pptx" +
                  "|Image files and directories|*.bmp;*.jpeg;*.jpg;*.gif;*.jfif;*.jp2;*.png;*.tif;*.tiff" +
                  "|Text files and directories|*.txt;*.odt" +
                  "|Pdf and directories|*.pdf;";

        public FileTypeFilterViewModel()
        {

        }
        public ICommand ChangeMenuCheckedCommand { set; get; }

        /// <summary>
        /// The file types of the filters (each group but the first, of all files) with their
        /// extensions, and the choices of the list: each group, then the one that shows what is
        /// ticked (Custom).
        /// </summary>
        public void InitFileTypes()
        {
            var parts = filters.Split('|');
            // The string splits into 14 parts, so parts.Length / 2 - 1 is 6 and i runs from 1 to
            // 6, taking labels at 2, 4 … 12 and patterns at the following odd index; the all-files
            // pair at 0 and 1 is skipped.
            var groups = Enumerable.Range(1, parts.Length / 2 - 1).Select(i => new LevelModel { Name = parts[2 * i], Tag = parts[2 * i + 1] }).ToList();
            // Each pattern becomes a child named like "*.doc" with Tag ".doc"; RemoveEmptyEntries
            // drops the empty piece after the trailing ';' of the Pdf patterns.
            groups.ForEach(group => group.Items = new ObservableCollection<LevelModel>(group.Tag.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => new LevelModel { Name = x, Tag = x.TrimStart('*'), Parent = group })));
            this.FileTypes = new ObservableCollection<LevelModel>(groups);
            // FileTypes2 holds new objects, so ticks in FileTypes never change them; the selection
            // command links a choice back to its group through Tag.
            this.FileTypes2 = new ObservableCollection<LevelModel>(groups.Select(x => new LevelModel { Name = x.Name, Tag = x.Tag, DisplayName = x.Name })
                .Concat(new[] { new LevelModel { Name = "Custom", Tag = "Custom" } }));
        }
        public void InitCommands()
        {
            this.SelectionChangedCommand = new RelayCommand<LevelModel>((model) =>
            {
                // Choosing Custom leaves the current ticks alone; any other choice replaces them
                // with the ticks of one group.
                if (model.Tag != "Custom")
                {
                    // Collects every ticked leaf: top-level entries without children plus all
                    // children of groups.
                    var UnCheckeds = this.FileTypes.Where(k => k.Items == null).Concat(this.FileTypes.Where(k => k.Items != null).SelectMany(y => y.Items)).Where(X => X.IsChecked).ToList();
                    UnCheckeds.ForEach(x =>
                    {
                        x.IsChecked = false;
                        if (x.Parent != null)
                        {
                            x.Parent.IsChecked = false;
                            x.Parent.IsCheckedPartical = false;
                        }

                    });
                    // A group matches when its Tag equals the chosen Tag or contains it
                    // case-insensitively, and the first match wins; choosing Word (Tag
                    // "*.doc;*.docx") matches the Word group exactly and ticks .doc and .docx.
                    if (this.FileTypes.Any(x => x.Tag == model.Tag || x.Tag.ToLower().Contains(model.Tag.ToLower())))
                    {
                        var check = this.FileTypes.First(x => x.Tag == model.Tag || x.Tag.ToLower().Contains(model.Tag.ToLower()));
                        check.IsChecked = true;
                        if (check.Items != null && check.Items.Any())
                        {
                            check.Items.ToList().ForEach(X =>
                            {
                                X.IsChecked = true;
                            });
                        }
                        // Runs only when a group matched; with no match the ticks are cleared but
                        // the summary is not refreshed.
                        UpdateSelectedString();
                    }
                }
            });

            this.ChangeMenuCheckedCommand = new RelayCommand<CheckedDomainItemModel>((model) =>
            {
                // A group tick pushes its new state to all children and clears the partial mark.
                if (model.Model.Items != null && model.Model.Items.Any())
                {
                    model.Model.IsCheckedPartical = false;
                    model.Model.Items.ToList().ForEach(X => X.IsChecked = model.IsChecked);
                    model.Model.IsChecked = model.IsChecked;
                }
                else
                {
                    model.Model.IsChecked = model.IsChecked;

                    if (model.Model.Parent != null)
                    {
                        // The parent follows its children: some ticked gives ticked and partial;
                        // all ticked gives fully ticked; none ticked gives unticked, since All
                        // over Items that hold this leaf is then false.
                        if (model.Model.Parent.Items.Any(X => X.IsChecked))
                        {
                            if (!model.Model.Parent.Items.All(X => X.IsChecked))
                            {
                                model.Model.Parent.IsChecked = true;
                                model.Model.Parent.IsCheckedPartical = true;
                            }
                            else
                            {
                                model.Model.Parent.IsCheckedPartical = false;
                                model.Model.Parent.IsChecked = model.Model.Parent.Items.All(x => x.IsChecked);
                            }
                        }
                        else
                        {
                            model.Model.Parent.IsCheckedPartical = false;
                            model.Model.Parent.IsChecked = model.Model.Parent.Items.All(x => x.IsChecked);
                        }
                    }



                }


                this.UpdateSelectedString();
            });
        }

        void UpdateSelectedString()
        {
            if (this.FileTypes != null && this.FileTypes.Any())
            {
                // Example: ticking .doc and .docx gives [".doc", ".docx"] and a fully ticked Word
                // group, so the summary names "Word files and directories" with count 2; ticking
                // .doc and .png leaves no full group, so the first group with a ticked child
                // (Word) supplies "*.doc".
                var filterItems = this.FileTypes.Where(k => k.Items == null).Concat(this.FileTypes.Where(k => k.Items != null).SelectMany(y => y.Items)).Where(X => X.IsChecked).ToList();
                this.SelectedFileExtessions = filterItems.Select(X => X.Tag).ToArray();
                // With nothing ticked, the extension array is empty and the no-selection message
                // is shown.
                if (!filterItems.Any()) { this.SelectedString = "未选中文件类型！"; return; }
                if (filterItems.Count == 1)
                {
                    this.SelectedString = $"已选中 {filterItems.First().Name} (数量 {filterItems.Count})";
                    return;
                }
                // A group that is ticked but not partial is fully ticked, so its label stands for
                // the whole selection.
                if (this.FileTypes.Any(X => X.IsChecked && !X.IsCheckedPartical))
                {
                    this.SelectedString = $"已选中 {this.FileTypes.First(X => X.IsChecked && !X.IsCheckedPartical).Name} 等多个文件类型 (数量 {filterItems.Count})";
                    return;
                }
                if (this.FileTypes.Any(X => X.Items != null))
                {
                    var text = this.FileTypes.First(X => X.Items != null && X.Items.Any(Y => Y.IsChecked)).Items.First(Z => Z.IsChecked).Name;
                    this.SelectedString = $"已选中 {text} 等多个文件类型 (数量 {filterItems.Count})";
                }
            }
        }
    }
}
