/*
 * Backs a language-selection dialog in which the user picks which language flags to keep. When the
 * view loads, the full flag list is read from the local client service, the user's saved flags are
 * marked selected, and their saved source and target languages are marked again. The result is
 * published as FlagLists. CheckedCommand keeps the selection near twelve items and leaves the
 * source and target entries alone. OKCommand saves the selected items and closes the dialog only
 * when the save reports success.
 */
using Prism.Interactivity.InteractionRequest;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Client.MapModels;
using Client.Controls.Base;
using Client.Common.ViewModel;
using Client.Service.WcfService;
using Client.Common.Extessions;
using Client.Common.Base;

namespace Client.Modules.Components.ViewModels
{
    /// <summary>
    /// 用户设置语言ViewModel
    /// </summary>
    public class SetLangViewModel : ViewModelBase, IInteractionRequestAware
    {
        private bool _IsLoaded;

        /// <summary>
        /// 操作状态
        /// </summary>
        public bool IsLoaded
        {
            get { return _IsLoaded; }
            set { SetProperty(ref _IsLoaded, value); }
        }

        /// <summary>
        /// 勾选语言选择按钮
        /// </summary>
        public RelayCommand CheckedCommand { get; private set; }
        /// <summary>
        /// OK按钮命令，触发关闭弹出框
        /// </summary>
        public RelayCommand OKCommand { get; private set; }
        /// <summary>
        /// 取消按钮命令
        /// </summary>
        public RelayCommand CancelCommand { get; private set; }
        /// <summary>
        /// 用户选择事件
        /// </summary>
        public Action FinishInteraction { get; set; }

        ICallBackNotification _notification;
        /// <summary>
        /// 通知
        /// </summary>
        public INotification Notification
        {
            get
            {
                return _notification;
            }
            set
            {
                // The cast makes a notification that does not implement ICallBackNotification
                // throw InvalidCastException, while null is stored as is.
                SetProperty(ref _notification, (ICallBackNotification)value);
            }
        }

        LocalClientService LocalClientService = new LocalClientService();

        /// <summary>
        /// 语种Flag数据
        /// </summary>
        private ObservableCollection<FlagInfoVModel> _FlagLists;

        public ObservableCollection<FlagInfoVModel> FlagLists
        {
            get { return _FlagLists; }
            set
            {
                _FlagLists = value;
                RaisePropertyChanged("FlagLists");
            }
        }
        /// <summary>
        /// 返回列表数据
        /// </summary>
        public IEnumerable<FlagInfoVModel> RetFlags { get; set; } 

        /// <summary>
        /// 用户设置语言构造函数
        /// </summary>
        public SetLangViewModel()
        {
            OKCommand = new RelayCommand(async () =>
            {
                var ret =  FlagLists.Where(t => t.IsSelected).ToList();
                // The selected view models are mapped back to entities before saving, and the save
                // result decides whether the dialog closes.
                var b = await LocalClientService.SaveUserFlags(ret.ToList().Select(t => FlagInfoMapper.MapVmodelToEntity(t)).ToList()); 
                // On a false result, RetFlags keeps its old value and the dialog stays open.
                if (b)
                {
                    RetFlags = ret;
                    IsClose = true;
                }
            }, () => true);

            CancelCommand = new RelayCommand(() =>
            {
            });

            InitCommand();
        }

        private void InitCommand()
        {
            // The command parameter is the clicked FlagInfoVModel, and anything else is ignored by
            // the null-conditional call. Items marked as source or target language fail the first
            // condition passed to TrueAction, so their selection is not changed here.
            CheckedCommand = new RelayCommand((obj) =>
            {
                var item = obj as FlagInfoVModel;
                item?.Action(() =>
                {
                    FalseAction(TrueAction(!item.IsSourceLang && !item.IsTargetLang, () =>
                    {
                        // Over the limit, the last selected item that is not source, not target
                        // and not the clicked item is cleared. Then the clicked item is selected
                        // if it is not already. For example, 13 selected items become 12 once one
                        // is dropped, and the next check no longer applies.
                        TrueAction(FlagLists.Count(t => t.IsSelected) > 12, () =>
                        {
                            var canremoveitem = FlagLists.LastOrDefault(t =>
                            t.IsSelected && !t.IsSourceLang && !t.IsTargetLang && t.LangCode != item.LangCode);

                            canremoveitem?.Action(() => { canremoveitem.IsSelected = false;
                                if (!FlagLists.Any(t => t.IsSelected && t.LangCode == item.LangCode))
                                {
                                    item.IsSelected = true;
                                }
                            });
                        });

                        // Under the limit, the clicked item is simply selected. For example, 11
                        // selected items become 12. At exactly 12, neither branch changes
                        // anything.
                        TrueAction(FlagLists.Count(t => t.IsSelected) < 12, () =>
                        {
                            item.IsSelected = true;
                        });

                    }), () =>
                    {
                    });
                });
            });
        }

        private async Task InitData()
        {
            var allLangs = this.LocalClientService.GetAllFlags();

            allLangs.ForEach(x =>
            {
                // Source and target marks are cleared first so that only the user's saved source
                // and target languages end up marked below.
                x.IsSourceLang = x.IsTargetLang = false;
            });

            var userflags = await this.LocalClientService.GetUserFlags(false);

            var sourceLang = userflags.FirstOrDefault(T => T.IsSourceLang);

            var targetLang = userflags.FirstOrDefault(T => T.IsTargetLang);

            userflags.ForEach(flag =>
            {
                try
                {
                    // A saved flag whose LangCode is not in the full list makes FirstOrDefault
                    // return null. The NullReferenceException is swallowed, so that flag is
                    // skipped and the rest are still marked.
                    allLangs.FirstOrDefault(T => T.LangCode == flag.LangCode).IsSelected = true;
                }
                catch { }
            });

            var sourceItem = sourceLang == null ? null : allLangs.FirstOrDefault(T => T.LangCode == sourceLang.LangCode);
            if (sourceItem != null) sourceItem.IsSourceLang = true;

            var targetItem = targetLang == null ? null : allLangs.FirstOrDefault(T => T.LangCode == targetLang.LangCode);
            if (targetItem != null) targetItem.IsTargetLang = true;

            // Replacing the whole collection raises the FlagLists change notification, so the view
            // rebinds to the new list.
            FlagLists = new ObservableCollection<FlagInfoVModel>(LocalClientService.FlagInfo4Lang(allLangs, (str) => str.ToLangString(ToLangType.Flag)).Select(t => FlagInfoMapper.MapEntityToVModel(t)));

            var s = string.Join(",", FlagLists.Select(X => X.LangCode));
            Console.WriteLine("FlagLists->" + s);
        }

        /// <summary>
        /// InitData runs on every call, so each load rebuilds FlagLists from the service.
        /// </summary>
        public override async void LoadedAction()
        {
            await InitData();
        }
    }
}
