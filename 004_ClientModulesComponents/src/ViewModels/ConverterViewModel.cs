/*
 * Drives the side menu of conversion tools and the two-way toggle inside the tools that have
 * paired sub-views. The menu is built from the ViewEnum names, leaving out the paired sub-view
 * values so that each pair appears as one group entry. Choosing an entry runs ChangeViewCommand:
 * for a group entry, HandleLevelView restores the sub-view last used in that group, or the group's
 * left sub-view the first time, and sets IsLevelLeftChecked to match; any other entry sets
 * ViewEnum directly. The toggle runs LevelViewChangedCommand, which switches within the current
 * pair and records the choice in LevelViews so it survives leaving and returning to the group. The
 * menu exists only after LoadedAction has run.
 */
using Client.Base.ModelBase;
using Client.Base.RelayCommand;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Models;
using Client.Service.WcfService;
using Core.ClientService.Client;
using Core.ClientService.DataContract;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace Client.Modules.Components.ViewModels
{
    public class ConverterViewModel : ModelBase
    {
        private ObservableCollection<FunctionModel> leftMenus;
        public ObservableCollection<FunctionModel> LeftMenus
        {
            get
            {
                return leftMenus;
            }
            set
            {
                leftMenus = value;
                RaisePropertyChanged("LeftMenus");
            }
        }
        /// <summary>
        /// The view currently shown. The setter raises the change notification only when the value
        /// actually differs.
        /// </summary>
        private ViewEnum _ViewEnum;
        public ViewEnum ViewEnum
        {
            get { return _ViewEnum; }
            set
            {
                if (_ViewEnum != value)
                {
                    _ViewEnum = value;
                    RaisePropertyChanged("ViewEnum");
                }
            }
        }

        /// <summary>
        /// Which half of the two-way toggle is on: true for the left sub-view (combined, encrypt),
        /// false for the right one (split, decrypt). HandleLevelView sets it to match a restored
        /// sub-view.
        /// </summary>
        public bool IsLevelLeftChecked
        {
            get { return _IsLevelLeftChecked; }
            set
            {
                if (_IsLevelLeftChecked != value)
                {
                    _IsLevelLeftChecked = value;
                    RaisePropertyChanged("IsLevelLeftChecked");
                }
            }
        }

        public ICommand ChangeViewCommand { get; set; }
        public ICommand LevelViewChangedCommand { get; set; }

        /// <summary>
        /// Set by LevelViewChangedCommand to the LevelViewType of the sub-view chosen in any of the
        /// three pairs, the Word and crypto pairs included.
        /// </summary>
        private LevelViewType PdfCombinedSplitType { get; set; } = LevelViewType.PdfCombined;
        /// <summary>
        /// Starts true so the left sub-view is checked before any group has been opened.
        /// </summary>
        private bool _IsLevelLeftChecked = true;
        /// <summary>
        /// Maps each group entry (PdfCombinedSplitView, WordCombinedSplitView, PdfCryptoView) to
        /// the sub-view last shown in it. A key is added the first time its group is opened or
        /// toggled, so a missing key means the group falls back to its left view.
        /// </summary>
        private Dictionary<ViewEnum, ViewEnum> LevelViews = new Dictionary<ViewEnum, ViewEnum>();
        public ConverterViewModel()
        {
            InitCommand();
            InitViewModels();
        }

        private void InitViewModels()
        {
        }

        public void InitCommand()
        {
            // The parameter "Left" picks the left sub-view; any other string, null included, picks
            // the right one. Only the pair containing the current ViewEnum is handled, so a toggle
            // while an unpaired view is showing changes nothing. Example: with PdfCombinedView
            // showing and "Right", ViewEnum becomes PdfSplitView and
            // LevelViews[PdfCombinedSplitView] becomes PdfSplitView.
            LevelViewChangedCommand = new RelayCommand<string>((string par) =>
            {
                if (ViewEnum == ViewEnum.PdfCombinedView || ViewEnum == ViewEnum.PdfSplitView)
                {
                    if (par == "Left")
                    {
                        PdfCombinedSplitType = LevelViewType.PdfCombined;
                        ViewEnum = ViewEnum.PdfCombinedView;
                    }
                    else
                    {
                        PdfCombinedSplitType = LevelViewType.PdfSplit;
                        ViewEnum = ViewEnum.PdfSplitView;
                    }
                    LevelViews[ViewEnum.PdfCombinedSplitView] = ViewEnum;

                }
                // Each test reads ViewEnum after the previous block may have changed it, but a new
                // value always stays within the same pair, so at most one block matches per call.
                if (ViewEnum == ViewEnum.WordCombinedView || ViewEnum == ViewEnum.WordSplitView)
                {
                    if (par == "Left")
                    {
                        PdfCombinedSplitType = LevelViewType.WordCombined;
                        ViewEnum = ViewEnum.WordCombinedView;
                    }
                    else
                    {
                        PdfCombinedSplitType = LevelViewType.WordSplit;
                        ViewEnum = ViewEnum.WordSplitView;
                    }
                    LevelViews[ViewEnum.WordCombinedSplitView] = ViewEnum;

                }
                if (ViewEnum == ViewEnum.PdfEncrptView || ViewEnum == ViewEnum.PdfDecrptView)
                {
                    if (par == "Left")
                    {
                        PdfCombinedSplitType = LevelViewType.PdfEncrpt;
                        ViewEnum = ViewEnum.PdfEncrptView;
                    }
                    else
                    {
                        PdfCombinedSplitType = LevelViewType.PdfDecrpt;
                        ViewEnum = ViewEnum.PdfDecrptView;
                    }
                    LevelViews[ViewEnum.PdfCryptoView] = ViewEnum;
                }
            });
            // HandleLevelView returns false only for ordinary entries, and only then is the
            // entry's own ViewEnum shown directly. The command can always execute.
            ChangeViewCommand = new RelayCommand<FunctionModel>(
                (FunctionModel model) =>
                {
                    bool flag = HandleLevelView(model);
                    if (!flag)
                    {
                        ViewEnum = model.ViewEnum;
                    }
                },
                (FunctionModel obj) => true
            );
        }

        /// <summary>
        /// Resolves a group entry to a concrete sub-view and returns true, or returns false for an
        /// ordinary entry without touching any state. A group already in LevelViews gets its stored
        /// sub-view back, with IsLevelLeftChecked false for the right-hand views. A group not yet
        /// stored gets its left view with the left side checked, and that choice is stored.
        /// Example: the first click on PdfCryptoView shows PdfEncrptView; after toggling to
        /// PdfDecrptView and leaving, a later click shows PdfDecrptView with the left side
        /// unchecked.
        /// </summary>
        private bool HandleLevelView(FunctionModel model)
        {
            bool flag = true;
            if (LevelViews.Keys.Contains(model.ViewEnum))
            {
                ViewEnum = LevelViews[model.ViewEnum];
                if (ViewEnum == ViewEnum.PdfSplitView || ViewEnum == ViewEnum.WordSplitView || ViewEnum == ViewEnum.PdfDecrptView)
                {
                    IsLevelLeftChecked = false;
                }
                else
                {
                    IsLevelLeftChecked = true;
                }
            }
            else
            {
                if (model.ViewEnum == ViewEnum.PdfCombinedSplitView)
                {
                    ViewEnum = ViewEnum.PdfCombinedView;
                    IsLevelLeftChecked = true;
                }
                else if (model.ViewEnum == ViewEnum.PdfCryptoView)
                {
                    ViewEnum = ViewEnum.PdfEncrptView;
                    IsLevelLeftChecked = true;
                }
                else if (model.ViewEnum == ViewEnum.WordCombinedSplitView)
                {
                    ViewEnum = ViewEnum.WordCombinedView;
                    IsLevelLeftChecked = true;
                }
                else
                {
                    flag = false;
                }
                // Only group entries are stored, so ordinary entries never become keys and always
                // reach the false path.
                if (flag)
                {
                    LevelViews[model.ViewEnum] = ViewEnum;
                }
            }
            return flag;
        }

        /// <summary>
        /// Builds the menu, then starts the ViewEnum subscription. Application.Current must already
        /// exist at this point, because the subscription captures its Dispatcher.
        /// </summary>
        public void LoadedAction()
        {
            InitMenus();
            InitObservables();

        }

        private async void Test()
        {
            try
            {
                WordStatisticsInputDto inputDto = new WordStatisticsInputDto()
                {
                    SourceExt = ".docx",
                };
                CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
                string filePath = @"H:\TEST.docx";
                using (System.IO.File.Open(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    var resultdto = await ClientManager.StatisticsWordAsync(inputDto, filePath, (double stp) =>
                    {
                        return System.Threading.Tasks.Task.CompletedTask;
                    }, cancellationTokenSource.Token);
                }
            }
            catch (Exception)
            {
            }
        }

        private void InitObservables()
        {
            // Listens to this object's own PropertyChanged for ViewEnum and waits until 0.2 s pass
            // with no further switch. It then drops a value equal to the last one delivered and
            // delivers on the UI dispatcher. Example: switching A to B and back to A within 0.2 s,
            // after A was last delivered, yields nothing.
            Observable.FromEventPattern<PropertyChangedEventArgs>(this, "PropertyChanged")
                .Where(a => a.EventArgs.PropertyName == "ViewEnum")
                .Select(_ => ViewEnum)
                .Throttle(TimeSpan.FromSeconds(0.2))
                .DistinctUntilChanged()
                .ObserveOn(System.Windows.Application.Current.Dispatcher)
                .Subscribe(t =>
                {
                });
        }

        public void InitMenus()
        {
            // These sub-views sit behind group entries and are reached through the toggle, so they
            // are kept out of the menu.
            List<ViewEnum> levelEnums = new List<ViewEnum>()
            {
                ViewEnum.PdfCombinedView,ViewEnum.PdfSplitView,ViewEnum.PdfEncrptView,ViewEnum.PdfDecrptView,ViewEnum.WordCombinedView,ViewEnum.WordSplitView
            };
            // Menu order follows the declaration order of the ViewEnum names. After the sub-views
            // are filtered out, only the first eight remaining names are taken, and ToEnum turns
            // each name back into a value.
            LeftMenus = new ObservableCollection<FunctionModel>(
                        typeof(ViewEnum).GetEnumNames().Where(X => !levelEnums.Contains(X.ToEnum<ViewEnum>())).Take(8).Select(name => new { ViewEnum = name.ToEnum<ViewEnum>() }).
                        Select(t => new FunctionModel() { ViewEnum = t.ViewEnum })
                );
            // Marks the first entry as selected. First() throws if the filter leaves no names, so
            // the enum must keep at least one value outside levelEnums.
            LeftMenus.First().IsSelected = true;
        }
    }
}
