/*
 * Keeps two lists of queued documents: a full list loaded once through SetSecretModels, and a
 * shown list that search, level filters and sorting rebuild from it. Commands built in the
 * constructor let the user tick documents, stamp a level on every ticked one through each level
 * entry's action, delete entries, and finally post the shown documents for single or batch
 * translation. The base class supplies Secrets and SecretsFilters. Secrets must be non-null when
 * this constructor body runs, because its entries get their actions there, while SecretsFilters
 * only gets actions if it is already filled. Every rebuild of the shown list is followed by
 * renumbering, so Index stays 1-based and contiguous.
 */
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.Modules.Components;
using Client.Modules.Components.Extessions;
using Client.Modules.Components.Models;
using Client.Service;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Core.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using SecretLevel = Client.Controls.Base.SecretLevel;

namespace Client.Modules.LoginV2.Views
{
     public class SecretMultiViewModel : SecretSingleViewModel
    {

        public ICommand FilterUncheckedCommand { get; set; }

        public ICommand FilterCheckedCommand { get; set; }

        public ICommand FilterSelectedCommand { get; set; }


        public ICommand SetSecretCommand { get; set; }

        public ICommand SecretSortCommand { get; set; }

        public ICommand DeleteCurrentTranslateCommand { get; set; }

        public ICommand ClearSecretCheckedCommand { get; set; }

        /// <summary>
        /// Full set of documents from SetSecretModels. Search and filtering always start from this
        /// list, so narrowing the view never loses entries, and deletions are applied here as well.
        /// </summary>
        public List<TranslateModel> TmpTranslateModels { get; set; }

        private ObservableCollection<TranslateModel> translateModels;
        /// <summary>
        /// The list the view shows. Sorting, search and filtering replace it wholesale, so bindings
        /// depend on the property change raised here rather than on collection events.
        /// </summary>
        public ObservableCollection<TranslateModel> TranslateModels
        {
            get { return translateModels; }
            set
            {
                translateModels = value;
                RaisePropertyChanged("TranslateModels");
            }
        }

        /// <summary>
        /// Sort state: null means the shown order is unsorted, as after a filter, a search or a
        /// level change. SecretSortCommand cycles it.
        /// </summary>
        private bool? _IsSecretSort = null;
        public bool? IsSecretSort
        {
            get { return _IsSecretSort; }
            set
            {
                _IsSecretSort = value;
                RaisePropertyChanged("IsSecretSort");
            }
        }

        private string _SearchText;

        public string SearchText
        {
            get { return _SearchText; }
            set
            {
                _SearchText = value;
                RaisePropertyChanged("SearchText");
            }
        }

        private int _SearchCount = 0;

        public int SearchCount
        {
            get { return _SearchCount; }
            set
            {
                _SearchCount = value;
                RaisePropertyChanged("SearchCount");
            }
        }
      
        /// <summary>
        /// Both lists start with the same models but are separate collections, so removing from one
        /// leaves the other untouched.
        /// </summary>
        public void SetSecretModels(IEnumerable<TranslateModel> models)
        {
            TranslateModels = new ObservableCollection<TranslateModel>(models);
            TmpTranslateModels = new List<TranslateModel>(TranslateModels.ToList());
            UpdateIndexs();

          

        }



        private void TranslateModels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    break;
                case NotifyCollectionChangedAction.Remove:
                    break;
                case NotifyCollectionChangedAction.Replace:
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Reset:
                    break;

            }

            UpdateIndexs();
        }
        /// <summary>
        /// Stores each shown model's 1-based position in Index. For example, three models get 1, 2,
        /// 3, and after the middle one is deleted the rest become 1, 2. It must run after any
        /// change to TranslateModels, since Index is stored on the model and not computed.
        /// </summary>
        private void UpdateIndexs()
        {
            if (TranslateModels != null && TranslateModels.Any())
                TranslateModels.ToList().ForEach(X => { X.Index = TranslateModels.IndexOf(X) + 1; });
        }
        /// <summary>
        /// 当前页是否全选
        /// </summary>
        private bool _IsAllCheckedForCurrentPage = false;
        public bool IsAllChecked
        {
            get { return _IsAllCheckedForCurrentPage; }
            set
            {
                _IsAllCheckedForCurrentPage = value;
                RaisePropertyChanged("IsAllChecked");
            }
        }

        private bool _IsAnyFilterChecked = false;
        /// <summary>
        /// Refreshed as a side effect of FilterSelectedCommand's can-execute check, so it changes
        /// only when that check is evaluated.
        /// </summary>
        public bool IsAnyFilterChecked
        {
            get { return _IsAnyFilterChecked; }
            set
            {
                _IsAnyFilterChecked = value;
                RaisePropertyChanged("IsAnyFilterChecked");
            }
        }
        /// <summary>
        /// 当前页全选
        /// </summary>
        public ICommand ChangedCheckedAllCommand { get; set; }

        public ICommand SearchItemsCommand { get; set; }

        public SecretMultiViewModel()
        {
            // Unticks every shown document and every level entry, and is enabled while anything in
            // either list is ticked. Documents hidden by a filter keep their ticks.
            ClearSecretCheckedCommand = new RelayCommand(() =>
            {
                IsAllChecked = false;
                TranslateModels.Where(x => x.IsChecked).ToList().ForEach(x => x.IsChecked = false);
                Secrets.ForEach(X => X.IsChecked = false);


            }, () => (Secrets != null && Secrets.Any(X => X.IsChecked)) || (TranslateModels != null && TranslateModels.Any(x => x.IsChecked)));

            // Makes filters behave like radio buttons: every other ticked filter is unticked and
            // the chosen one is ticked, so at most one stays selected.
            FilterSelectedCommand = new RelayCommand<LangModel>((model) =>
            {
                SecretsFilters.Where(x => x != model && x.IsChecked).ToList().ForEach(x => x.IsChecked = false);
                if (!model.IsChecked)
                {
                    model.IsChecked = true;
                }
            }, (model) =>
            {
                if (SecretsFilters != null && SecretsFilters.Any())
                {
                    IsAnyFilterChecked = SecretsFilters.Any(X => X.IsChecked);
                }
                return true;
            });
            // Only filters present at this point receive the action; filters added later do not.
            if (SecretsFilters != null && SecretsFilters.Any())
            {
                SecretsFilters.ToList().ForEach(X => X.Action = FilterSelectedCommand);
            }
            // Ticks the filter and immediately rebuilds the shown list from the full list.
            FilterCheckedCommand = new RelayCommand<LangModel>(model =>
            {

                if (!model.IsChecked)
                {
                    model.IsChecked = true;
                }
                HandleSearchAndFilter();
            });

            // Unticks the filter and rebuilds the shown list, which widens the view again.
            FilterUncheckedCommand = new RelayCommand<LangModel>(model =>
            {
                if (model.IsChecked)
                {
                    model.IsChecked = false;
                }
                HandleSearchAndFilter();
            });
            // Three-state cycle. From null or true it sorts by descending rank and leaves the
            // state false; from false it sorts ascending and sets true. So the first click puts
            // the highest rank first, the next click the lowest first, and so on. Enabled only
            // when some shown document has a level.
            SecretSortCommand = new RelayCommand(() =>
            {
                if (IsSecretSort == null)
                {
                    IsSecretSort = false;
                    TranslateModels = new ObservableCollection<TranslateModel>(TranslateModels.ToList().OrderByDescending(X => SortCondtion(X)));
                }
                else if (IsSecretSort == true)
                {

                    TranslateModels = new ObservableCollection<TranslateModel>(TranslateModels.ToList().OrderByDescending(X => SortCondtion(X)));
                    IsSecretSort = !(bool)IsSecretSort;

                }
                else
                {
                    TranslateModels = new ObservableCollection<TranslateModel>(TranslateModels.ToList().OrderBy(X => SortCondtion(X)));
                    IsSecretSort = !(bool)IsSecretSort;

                }


                UpdateIndexs();
            }, () => TranslateModels != null && TranslateModels.Any(X => !string.IsNullOrEmpty(X.SecretLevel)));

            SearchItemsCommand = new RelayCommand((object obj) =>
            {
                HandleSearchAndFilter();
            });

            // Removes the document from both lists so a later search or filter cannot bring it
            // back. It is disabled when one or fewer are shown, so the last shown document cannot
            // be removed.
            DeleteCurrentTranslateCommand = new RelayCommand<TranslateModel>((model) =>
            {
                TranslateModels.Remove(model);
                TmpTranslateModels.Remove(model);
                UpdateIndexs();
            }, (model) =>
            {
                return TranslateModels != null && TranslateModels.Count > 1;
            });

            // The parameter is a tuple of a document and a level name. IsSecretSort is cleared
            // because the new level may break the current order.
            SetSecretCommand = new RelayCommand<(TranslateModel model, string)>((par) =>
            {
                if (par.model != null)
                {
                    par.model.SecretLevel = par.Item2;
                    var model = TranslateModels.Single(X => X == par.model);
                    var tmp = TmpTranslateModels.Single(X => X == par.model);
                }

                IsSecretSort = null;
            });

            //库单文件选择翻译控制
            ToStartTranslateCommand = new RelayCommand(async () =>
            {
                await SelctionFileTranslateAction();
                IsClose = true;
            }, () => Secrets != null && TranslateModels != null && TranslateModels.Any() && TranslateModels.All(X => !string.IsNullOrEmpty(X.SecretLevel)));


            // Ticks or unticks only the shown documents; ones hidden by search or filter keep
            // their state.
            ChangedCheckedAllCommand = new RelayCommand<bool>((ischecked) =>
            {
                TranslateModels.ToList().ForEach(x => x.IsChecked = ischecked);

            }
            , ischceked => TranslateModels != null && TranslateModels.Any());

            // Each level entry's action writes its Name as the SecretLevel of every ticked shown
            // document. It requires a ticked level entry and at least one ticked document.
            Secrets.ToList().ForEach(x => x.Action = new RelayCommand((object obj) =>
            {
                if (obj is LangModel model)
                {
                    TranslateModels.Where(X => X.IsChecked).ToList()
                    .ForEach(X =>
                    {
                        X.SecretLevel = model.Name;


                    }
                    );
                    IsSecretSort = null;
                }

            }, (object obj) => Secrets != null && Secrets.Any(X => X.IsChecked) && TranslateModels != null && TranslateModels.Any(X => X.IsChecked)));


        }

        /// <summary>
        /// Ranks a document by the position of its level name among the SecretLevel enum names. An
        /// empty level gives -1, and so does a name that is not in the enum, so those documents
        /// come last when descending and first when ascending. For example, the enum's third name
        /// ranks 2.
        /// </summary>
        private int SortCondtion(TranslateModel X)
        {
            List<string> sortModels = typeof(SecretLevel).GetEnumNames().ToList();
            if (string.IsNullOrEmpty(X.SecretLevel))
            {
                return -1;
            }
            else
            {
                return sortModels.IndexOf(X.SecretLevel);
            }
        }
        //处理搜索与过滤
        private void HandleSearchAndFilter()
        {
            TranslateModels = new ObservableCollection<TranslateModel>(this.GetSearchAndFilterModels());
            UpdateIndexs();

            IsSecretSort = null;
        }

        private IEnumerable<TranslateModel> GetSearchAndFilterModels()
        {
            // Materialized at once by HandleSearchAndFilter, so the result reflects the filters
            // and search text at the moment of the call.
            return TmpTranslateModels.Where(X =>
            {
                //定密文件视为不在所选定密的翻译文件集合中:
                //如果有文件检索/过滤选项表示对定密级别进行过滤，且定密级别为空
                bool needExcludeForSecretFile = false;
                if (SecretsFilters.Any(x => x.IsChecked && x.Name == SecretFileter.定密文件过滤.ToString()))
                {
                    needExcludeForSecretFile = string.IsNullOrEmpty(X.SecretLevel);
                }

                // With no filter ticked everything passes. Otherwise a document passes if its
                // level is one of the ticked filter names, or if the SecretFileter.定密文件过滤 filter
                // is ticked and its level is empty. The search test beside it passes on empty
                // text; otherwise the text must occur, case-sensitively, in SourcePath or in the
                // level name.
                bool isMatchSecretFileter = SecretsFilters.All(Y => !Y.IsChecked) || (needExcludeForSecretFile || SecretsFilters.Where(Y => Y.IsChecked).Select(Z => Z.Name).ToList().Contains(X.SecretLevel));
                //文件名或者定密级别是否包含搜索
                bool isMatchSearch = string.IsNullOrEmpty(SearchText) || ((X.SourcePath.ToString().Contains(SearchText) || (X.SecretLevel != null && X.SecretLevel.ToString().Contains(SearchText))));
                return isMatchSecretFileter && isMatchSearch;
            });
        }


        /// <summary>
        /// 选择翻译文件操作
        /// </summary>
        /// <returns></returns>
        private async Task SelctionFileTranslateAction()
        {
            if (TranslateModels != null && TranslateModels.Any())
            {
                var translatemodels = TranslateModels.ToList();
                if (translatemodels.Any())
                {
                    // The configuration is looked up by the lowercased user name. In the offline
                    // version the target language is fixed to LanguageType.PT instead of the
                    // configured one.
                    var userlang = new LocalClientService().GetUserConfiguration((Y, K) => Y == CacheService.Current.User.UserName.ToLower());
                    string sourcelang = userlang.SoureLangCode;
                    string targetlang = CacheService.Current.IsOffVersion ? LanguageType.PT.ToString() : userlang.TargetLangCode;

                    // One document is posted as a single object under StartTranslate, and several
                    // go as a whole list under StartBatchTranslate, so subscribers to each message
                    // receive a different payload type.
                    if (translatemodels.Count == 1)
                    {
                        string tmppath = LocalClientService.GetDicStrsTableData("TranslatePath");
                        var translatemodel = translatemodels.Single();
                        MessageBase.NotifyObject("StartTranslate", (object)translatemodels.Single());
                    }
                    else
                    {
                        MessageBase.NotifyObject("StartBatchTranslate", translatemodels);
                    }



                }
            }
        }

    }
}
