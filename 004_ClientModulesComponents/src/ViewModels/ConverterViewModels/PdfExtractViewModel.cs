/*
 * Extracts the selected pages of one checked PDF into a new file. Changing a page's selection
 * re-raises IsAllPageChecked, and reading that property rebuilds SelectedPageRange as compact text
 * such as "1-3,5". Handlers are attached to each page when pages are loaded or added to FileInfos,
 * and detached when pages are removed. HandleCommand runs only when a source file is checked,
 * nothing is processing or cancelling, and at least one page is selected. Convert then sends the
 * selected page indexes, a progress callback and a cancellation token to the client service, and
 * records the outcome on the checked source file.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Input;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Client.Base.RelayCommand;
using Client.Common;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Extessions;
using Client.Modules.Components.Models;
using Client.Modules.Components.Views.ConverterViews;
using Core.Model;
using Lib.Log;

namespace Client.Modules.Components.ViewModels.ConverterViewModels
{
    public class PdfExtractViewModel : PdfRotateViewModel
    {
        private string _selectedPageRange;
        private double _percent = 0;
        private bool _isAllPageChecked;

        /// <summary>
        /// Always PdfExtractView for this class. This is what lets T_PropertyChanged react, and
        /// Convert passes it to HandleTgtFilesFromPath.
        /// </summary>
        public override ViewEnum? ViewEnum => Enums.ViewEnum.PdfExtractView;

        public PdfExtractViewModel()
        {
            // PdfRotateViewModel's constructor has already run LoadedAction (this class's), which
            // subscribes to FileInfos changes and sets the page-loading callback.
        }

        public string SelectedPageRange
        {
            get => _selectedPageRange;
            set
            {
                _selectedPageRange = value;
                RaisePropertyChanged(nameof(SelectedPageRange));
            }
        }


        public double Percent
        {
            get => _percent;
            set
            {
                _percent = value;
                RaisePropertyChanged(nameof(Percent));
            }
        }

        /// <summary>
        /// Reading this property has a side effect. Whenever a page is selected or unselected, the
        /// getter recomputes SelectedPageRange, so a binding that re-reads the checkbox also
        /// refreshes the range text. An empty FileInfos reads as true.
        /// </summary>
        public bool IsAllPageChecked
        {
            get
            {
                if (FileInfos.Any(t => t.IsSelected == false))
                {
                    SelectedPageRange = GetSelectedPagesRange();
                    return false;
                }
                else if (FileInfos.All(t => t.IsSelected == true))
                {
                    SelectedPageRange = GetSelectedPagesRange();
                    return true;
                }
                else
                {
                    return _isAllPageChecked;
                }
            }
            set
            {
                _isAllPageChecked = value;
                // Setting IsSelected on each page raises that page's PropertyChanged, which
                // re-raises this property through T_PropertyChanged. The ToList copy lets the loop
                // run over a snapshot of the pages.
                FileInfos?.ToList().ForEach(t => { t.IsSelected = value; });
                RaisePropertyChanged(nameof(IsAllPageChecked));
            }
        }

        //等差数列
        private string GetSelectedPagesRange()
        {
            try
            {
                // Uses the order in which pages appear in FileInfos. Runs are found from list
                // positions, so consecutive page numbers merge only when the selected indexes are
                // in ascending order.
                var list = FileInfos.Where(file => file.IsSelected).Select(file => file.PageIndex).ToList();
                // For each index, max is the end of the consecutive run that starts at it. A value
                // v stays in the run when its position in greaterList is exactly v minus index.
                // The index itself always matches, so Max never sees an empty set. Example:
                // [1,2,3,5] gives (1,3), (2,3), (3,3) and (5,5).
                var continuedRanges = list.Select(index =>
                        new
                        {
                            index,
                            greaterList = list.Where(indexG => indexG >= index).ToList()
                        }).Select(greaters => new
                    {
                        greaters.index,
                        max = greaters.greaterList.Where(index => index - greaters.index >= 0 &&
                            greaters.greaterList.IndexOf(greaters.index) + index -
                            greaters.index == greaters.greaterList.IndexOf(index)).Max()
                    }).ToList();
                // No page is selected, so the range text becomes empty.
                if (continuedRanges.Count == 0)
                {
                    SelectedPageRange = "";
                }
                else
                {
                    // Each run end keeps its longest span, and Distinct merges the anonymous pairs
                    // by value. Example: pairs ending at 3 have spans 2, 1 and 0, so the range is
                    // 1-3; the pair ending at 5 has span 0, so it prints as just 5. The result is
                    // "1-3,5".
                    string ranges = string.Join(",", continuedRanges.Select(t => new
                            {
                                t.max,
                                continuedMaxCount = continuedRanges.Where(u => u.max == t.max).Max(index => index.max - index.index)
                            })
                            .Distinct().Select(result => result.continuedMaxCount != 0
                                ? (result.max - result.continuedMaxCount) + "-" + result.max
                                : result.max.ToString()).ToList());
                    SelectedPageRange = ranges;
                }

            }
            catch (Exception exception)
            {
                // If anything fails, the exception message is shown in place of the range text.
                SelectedPageRange = exception.Message;
            }

            return SelectedPageRange;
        }

        public override void LoadedAction()
        {
            base.LoadedAction();
            FileInfos.CollectionChanged += PdfPageInfos_CollectionChanged;
            // Called with the loaded pages. Every page starts selected and gets the selection
            // handler, then the checkbox state is refreshed.
            EndHandleFileAction = (obj) =>
            {
                if (obj is ObservableCollection<PdfPageModel> list)
                {
                    list.ToList().ForEach(T =>
                    {
                        T.IsSelected = true;
                        T.PropertyChanged += T_PropertyChanged;
                    });
                }

                RaisePropertyChanged(nameof(IsAllPageChecked));
            };
        }

        /// <summary>
        /// Keeps the selection handler in step with FileInfos membership. Any change at all
        /// re-raises IsAllPageChecked, so the checkbox and range text follow additions and
        /// removals.
        /// </summary>
        private void PdfPageInfos_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                if (e.OldItems?.OfType<ConvertModel>() is IEnumerable<ConvertModel> tList)
                {
                    tList.ToList().ForEach(t => { t.PropertyChanged -= T_PropertyChanged; });
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                if (e.NewItems?.OfType<ConvertModel>() is IEnumerable<ConvertModel> tList)
                {
                    tList.ToList().ForEach(t => { t.PropertyChanged += T_PropertyChanged; });
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                if (e.OldItems?.OfType<ConvertModel>() is IEnumerable<ConvertModel> tList)
                {
                    tList.ToList().ForEach(t => { t.PropertyChanged -= T_PropertyChanged; });
                }
            }

            RaisePropertyChanged(nameof(IsAllPageChecked));
        }

        private void T_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only selection changes matter here. The view check always passes for this class, but
            // a subclass that overrides ViewEnum would silence it.
            if (e.PropertyName == "IsSelected")
            {
                if (ViewEnum == Enums.ViewEnum.PdfExtractView)
                {
                    RaisePropertyChanged(nameof(IsAllPageChecked));
                }
            }
        }

        public override ICommand HandleCommand
        {
            get
            {
                // A new command is built on every read, and the setter discards assigned values.
                return new RelayCommand(() =>
                {
                    Convert(FileInfos.Where(X => X.IsSelected).ToList());
                }, () =>
                {
                    // The CanExecute check also sets IsQuickShow as a side effect. It becomes true
                    // only when a source file is checked and FileInfos has pages.
                    if (LeftFileInfos != null && LeftFileInfos.Any(x => x.IsChecked) && FileInfos != null)
                    {
                        IsQuickShow = FileInfos.Any();
                    }
                    else
                    {
                        IsQuickShow = false;
                    }

                    if (LeftFileInfos != null)
                    {
                        if (LeftFileInfos.Any(x => x.IsChecked))
                        {
                            // No new extraction may start while any file is processing or
                            // cancelling. Convert sets these statuses, so a running extraction
                            // disables this command.
                            if (!LeftFileInfos.Any(x => x.Status == ConvertStatus.Processing))
                            {
                                if (!LeftFileInfos.Any(x => x.Status == ConvertStatus.Canceling))
                                {
                                    if (LeftFileInfos.Any(X => X.IsChecked && !IsConverting && IsQuickShow && FileInfos != null))
                                    {
                                        // The final requirement is that at least one page is
                                        // ticked. This also guarantees that Convert's First() call
                                        // has a page to read.
                                        return FileInfos.Any(X => X.IsSelected);
                                    }
                                }
                            }
                        }
                    }

                    return false;
                });
            }
            set { }
        }

        public override async void Convert(List<PdfPageModel> fileInfoList)
        {
            // Expects exactly one checked source file. Progress, status and the cancel command are
            // all attached to that file.
            PdfModel file = LeftFileInfos.SingleOrDefault(X => X.IsChecked);
            file.Percent = 0;
            // Progress reports are applied on a thread-pool task. The percent is converted with
            // System.Convert.ToInt32, so 42.5 becomes 42, and the end step marks the file
            // successful.
            Func<StepInfo<CS_PdfConvertStep>, Task> cb = (step) => Task.Run(() =>
            {
                file.Percent = System.Convert.ToInt32(step.Percent);
                if (step.Child.Name == CS_PdfConvertStep.end)
                    file.Status = ConvertStatus.Successed;
            });
            var tgtDir = GetConvertOutputPath(file.FilePath);
            // A fresh token source is made for each run. The field is shared with the cancel
            // command below, so cancelling affects only the latest extraction.
            _callTokenSource = new CancellationTokenSource();
            var request = new
            {
                srcFullPath = fileInfoList.First().SrcPdfPath,
                tgtDir = tgtDir,
                extractList = fileInfoList.Where(X => X.IsSelected).Select(pageInfo => pageInfo.PageIndex).ToList(),
                cb = cb,
                token = _callTokenSource.Token
            };
            // Only the first click cancels. It sets the Canceling status, which also keeps
            // HandleCommand disabled until the run ends.
            file.CancelCommand = new RelayCommand(() =>
            {
                if (!_callTokenSource.IsCancellationRequested)
                {
                    file.Status = ConvertStatus.Canceling;
                    _callTokenSource.Cancel();
                    Log.Info("PdfConvertAsync-> Cancel Start!");
                }
            });
            file.Status = ConvertStatus.Processing;
            await this.ExecuteRequestTask(Core.ClientService.Client.ClientManager.ExtractPdfPagesAsync(request.srcFullPath,
                request.tgtDir, request.extractList, request.cb, request.token), nameof(Core.ClientService.Client.ClientManager.ExtractPdfPagesAsync), 
                () =>
                {
                    string compass = string.Empty;
                    // HandleTgtFilesFromPath writes the produced file path to compass, and that
                    // path becomes the file's target path and completion type.
                    HandleTgtFilesFromPath((ViewEnum)ViewEnum, request.srcFullPath, request.tgtDir, out compass);
                    file.TgtPath = compass;
                    file.CompleteFileType = GetConvertCompleteType(compass);
                    file.Status = ConvertStatus.Successed;
                },
                ex =>
                {
                    // HandleException updates the shared isBreak flag, and the file is marked
                    // Failed.
                    isBreak = HandleException(ex, isBreak, file);
                    file.Status = ConvertStatus.Failed;
                    CommandManager.InvalidateRequerySuggested();
                });
            // Once the awaited call returns, commands are re-evaluated and the file's progress is
            // cleared for either outcome.
            CommandManager.InvalidateRequerySuggested();
            file.Percent = 0;
        }


        public override ICommand ResetCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    if (FileInfos != null && FileInfos.Any())
                    {
                        // Reset selects every page again rather than clearing the selection. Each
                        // change fires T_PropertyChanged, which refreshes the checkbox and range
                        // text.
                        FileInfos.ForEach(X => { X.IsSelected = true; });
                    }

                    // Reset is disabled only while LoadingType is WaitForConvert.
                    CommandManager.InvalidateRequerySuggested();
                }, () => LoadingType != LoadingType.WaitForConvert);
            }
        }
    }
}
