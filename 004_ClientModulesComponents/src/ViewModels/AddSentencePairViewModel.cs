/*
 * View model for a dialog that adds one source/target sentence pair to the memory library named by
 * CacheService.Current.MemoryLibId. Each time the view loads, LoadedAction clears both texts,
 * builds the source list (LangLists) and the target list (LangLists2), and picks their selections
 * from the user's configuration and then from the codes last used in this dialog. OKCommand checks
 * the input, sends it through SaveSentence, remembers the chosen codes and closes the dialog as
 * confirmed; CancelCommand closes it unconfirmed. Both commands write to the notification, so the
 * interaction host must set Notification before either runs.
 */
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.Controls.Controls;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Service;
using Client.Service.StaticService;
using Client.Service.WcfService;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Prism.Interactivity.InteractionRequest;
using Client.Common;
using Core.Model;
using Core.ClientService.Client;

namespace Client.Modules.Components.ViewModels
{
    public class AddSentencePairViewModel : ViewModelBase, IInteractionRequestAware
    {
        /// <summary>
        /// Used in LoadedAction to read the current user's configuration and to give the flag list
        /// its localized names.
        /// </summary>
        private LocalClientService LocalClientService = new LocalClientService();

        private MenuInfoVModel _SourceLangCBModel;
        public MenuInfoVModel SourceLangCBModel
        {
            get { return _SourceLangCBModel; }
            set
            {
                _SourceLangCBModel = value;
                RaisePropertyChanged("SourceLangCBModel");
            }
        }

        private CBViewModel _SourceLangCBModels;
        public CBViewModel SourceLangCBModels
        {
            get { return _SourceLangCBModels; }
            set
            {
                _SourceLangCBModels = value;
                RaisePropertyChanged("SourceLangCBModels");
            }
        }

        private MenuInfoVModel _TargetLangCBModel;
        public MenuInfoVModel TargetLangCBModel
        {
            get { return _TargetLangCBModel; }
            set
            {
                _TargetLangCBModel = value;
                RaisePropertyChanged("TargetLangCBModel");
            }
        }

        private CBViewModel _TargetLangCBModels;
        public CBViewModel TargetLangCBModels
        {
            get { return _TargetLangCBModels; }
            set
            {
                _TargetLangCBModels = value;
                RaisePropertyChanged("TargetLangCBModels");
            }
        }

        private string _sourceText;

        public string SourceText
        {
            get { return _sourceText; }
            set
            {
                _sourceText = value;
                RaisePropertyChanged("SourceText");
            }
        }
        private string _targetText;

        public string TargetText
        {
            get { return _targetText; }
            set
            {
                _targetText = value;
                RaisePropertyChanged("TargetText");
            }
        }


        public RelayCommand OKCommand { get; private set; }
        public RelayCommand CancelCommand { get; private set; }

        private ICallBackNotification _notification;
        public Action FinishInteraction { get; set; }
        /// <summary>
        /// The setter casts, so assigning a notification that is not an ICallBackNotification
        /// throws InvalidCastException.
        /// </summary>
        public INotification Notification { get => _notification; set => SetProperty(ref _notification, (ICallBackNotification)value); }
        private bool _IsOffVersion;

        public bool IsOffVersion
        {
            get { return _IsOffVersion; }
            set
            {
                _IsOffVersion = value;
                RaisePropertyChanged("IsOffVersion");
            }
        }

        public AddSentencePairViewModel()
        {
            InitCommand();
            SourceLangCBModel = new MenuInfoVModel();
            TargetLangCBModel = new MenuInfoVModel();
            MessageReceiver.MessageReceive(this, "UpdateLangMenus", (obj) =>
            {
            });
            // Read once here; LoadedAction builds both lists from
            // CacheService.Current.IsOffVersion directly, but uses this copy when choosing the
            // target selection.
            IsOffVersion = CacheService.Current.IsOffVersion;
        }

        /// <summary>
        /// Choices for the source language; SourceLangCBModel is always taken from this list.
        /// </summary>
        private ObservableCollection<MenuInfoVModel> _LangLists;
        public ObservableCollection<MenuInfoVModel> LangLists
        {
            get { return _LangLists; }
            set
            {
                _LangLists = value;
                RaisePropertyChanged("LangLists");
            }
        }

        /// <summary>
        /// Choices for the target language; TargetLangCBModel is always taken from this list.
        /// </summary>
        private ObservableCollection<MenuInfoVModel> _LangLists2;
        public ObservableCollection<MenuInfoVModel> LangLists2
        {
            get { return _LangLists2; }
            set
            {
                _LangLists2 = value;
                RaisePropertyChanged("LangLists2");
            }
        }

        public override async void LoadedAction()
        {
            base.LoadedAction();
            // Clearing the texts means every opening of the dialog starts empty, even when the
            // view model is reused.
            SourceText = null;
            TargetText = null;
            List<FlagInfo> flags = CacheService.Current.AllFlags.Select(x => FlagInfoMapper.MapVmodelToEntity(x)).ToList();//使用全部的语言
            List<FlagInfoVModel> visiableFlags = CacheService.Current.Flags;
            //获取该用户的语言缓存信息
            UserConfigurationVModel userConfig = LocalClientService.GetUserConfiguration((Y, K) => Y == CacheService.Current.User.UserName.ToLower());
            // The key builder turns a code such as en into StringFlags_EN and passes it through
            // ToAllMatchLangString.
            LocalClientService.FlagInfo4Lang(flags, (str) => ("StringFlags_" + str.ToUpper()).ToAllMatchLangString());
            FlagInfo source = flags.FirstOrDefault(T => T.LangCode == userConfig.SoureLangCode);
            FlagInfo target = flags.FirstOrDefault(T => T.LangCode == userConfig.TargetLangCode);
            //IsOffVersion的时候，加载不一样的数据（注意避免线程操作）
            if (CacheService.Current.IsOffVersion)
            {
                string[] offLangCodes = CacheService.Current.OffVersionLangCodes;
                // Off-version source choices come only from the configured code list; each code's
                // display name comes from ToLangString with FlagText.
                List<MenuInfoVModel> models = offLangCodes.Select(x => new MenuInfoVModel
                {
                    Tag = x,
                    Name = $"{x}".ToLangString(ToLangType.FlagText)
                }).ToList();
                LangLists = new ObservableCollection<MenuInfoVModel>(models);
            }
            else
            {
                // Online, every flag becomes an unchecked source choice; Clone keeps these entries
                // apart from the list used for the targets.
                LangLists = new ObservableCollection<MenuInfoVModel>(flags.Clone().Select(flag => new MenuInfoVModel
                {
                    Tag = flag.LangCode,
                    Name = flag.Name,
                    IsChecked = false
                }));
            }


            //添加句对框的目标语言，应该只有一个选项，并且不能选
            if (CacheService.Current.IsOffVersion)
            {
                // Off-version targets hold exactly one entry, zs, already checked, so the user
                // cannot choose another target.
                string code = LanguageType.zs.ToString();
                LangLists2 = new ObservableCollection<MenuInfoVModel>(new List<MenuInfoVModel>()
                {
                    new MenuInfoVModel
                    {
                        Tag = code,
                        Name = $"{code}".ToLangString(ToLangType.FlagText),
                        IsChecked = true
                    }
                });
            }
            else
            {
                // Online target choices mirror the flags, with IsChecked copied from each flag's
                // IsSelected.
                LangLists2 = new ObservableCollection<MenuInfoVModel>(flags.Clone().Select(flag => new MenuInfoVModel
                {
                    Tag = flag.LangCode,
                    Name = flag.Name,
                    IsChecked = flag.IsSelected
                }).ToList());
            }


            // The selection is chosen in two stages: first the user's configured code, falling
            // back to the first entry when it is missing or absent from the list; then the
            // dialog's last choice overrides it below. Example: config source en and
            // AddPairSourceCode fr selects fr; if the stored code is not in the list, en stays.
            if (source == null)
            {
                SourceLangCBModel = LangLists.FirstOrDefault();
            }
            else
            {
                SourceLangCBModel = LangLists.FirstOrDefault(X => X.Tag.ToString() == source.LangCode) ?? LangLists.FirstOrDefault();
            }

            if (IsOffVersion)
            {
                // Off-version, LangLists2 was built with its single zs entry, so First finds it.
                TargetLangCBModel = LangLists2.First();//添加句对框的目标语言，应该只有一个选项，并且不能选
            }
            else
            {
                // A configured target code that is not in the list falls back to the first entry
                // rather than leaving no selection.
                TargetLangCBModel = target == null ? LangLists2.FirstOrDefault() : LangLists2.FirstOrDefault(X => X.Tag.ToString() == target.LangCode) ?? LangLists2.FirstOrDefault();
            }

            if (CacheService.Current.AddPairSourceCode != null)
            {
                // A stored code wins only if the current list contains it, so switching between
                // online and off versions cannot select a missing entry.
                SourceLangCBModel = LangLists.FirstOrDefault(X => X.Tag.ToString() == CacheService.Current.AddPairSourceCode) ?? SourceLangCBModel;

            }
            if (CacheService.Current.AddPairTargetCode != null)
            {
                TargetLangCBModel = LangLists2.FirstOrDefault(X => X.Tag.ToString() == CacheService.Current.AddPairTargetCode) ?? TargetLangCBModel;
            }
        }

        private void InitCommand()
        {
            OKCommand = new RelayCommand(async () =>
            {
                // Empty or whitespace-only text in either box shows a notice and leaves the dialog
                // open with nothing sent.
                if (string.IsNullOrWhiteSpace(SourceText) || string.IsNullOrWhiteSpace(TargetText) || string.IsNullOrWhiteSpace(SourceText.Trim()) || string.IsNullOrWhiteSpace(TargetText.Trim()))
                {
                    RequestViewHelper.Info(LangHelper.Language.StringMsg_EnterNullText);
                    return;
                }
                // This request object only serves the language comparison below; SaveSentence
                // builds its own from the same properties.
                var req = new {
                    memoryLibId = CacheService.Current.MemoryLibId,
                    srcLanguageType = SourceLangCBModel.Tag.ToString().ToEnum<LanguageType>(), tgtLanguageType = TargetLangCBModel.Tag.ToString().ToEnum<LanguageType>(),
                    srcContent = SourceText ?? "", tgtContent = TargetText ?? "" };
                // Equal source and target languages are refused with the save-failed message, so
                // no pair with one language on both sides is sent.
                if (req.srcLanguageType == req.tgtLanguageType)
                {
                    RequestViewHelper.Info(LangHelper.Language.StringMsg_SaveFailed);
                    return;
                }
                // The codes are stored only after the awaited save returns, so a cancelled or
                // refused attempt does not change the next defaults.
                await SaveSentence();

                //储存句对对话框的最后一次的选择的语种
                CacheService.Current.AddPairSourceCode = SourceLangCBModel.Tag.ToString();
                CacheService.Current.AddPairTargetCode = TargetLangCBModel.Tag.ToString();

                _notification.Confirmed = true;//注意只有Confirmed = true时，才会执行回调
                // An empty list, unlike the null set on cancel, tells the caller's callback that
                // an item was added.
                _notification.CallBackItems = new List<object>();
                FinishInteraction?.Invoke();
            }, () =>
            {
                return true;
            });

            // Cancel discards any callback items and marks the notification unconfirmed, so the
            // caller's callback does not run.
            CancelCommand = new RelayCommand(() =>
            {
                _notification.CallBackItems = null;
                _notification.Confirmed = false;
                FinishInteraction?.Invoke();
            });
        }

        async Task SaveSentence()
        {
            // Null texts are sent as empty strings; the language codes are turned into
            // LanguageType values from the selected entries' tags.
            var req = new { memoryLibId = CacheService.Current.MemoryLibId,
                srcLanguageType = SourceLangCBModel.Tag.ToString().ToEnum<LanguageType>(),
                tgtLanguageType = TargetLangCBModel.Tag.ToString().ToEnum<LanguageType>(),
                srcContent = SourceText ?? "", tgtContent = TargetText ?? "" };
            // The anonymous type's ToString lists every property name with its value, so the log
            // records the full request.
            LogRequest("AddOrUpdateMemoryItemAsync", req.ToString());
            await this.ExecuteRequestAsync(ClientManager.Proxy.AddOrUpdateMemoryItemAsync(req.memoryLibId, req.srcLanguageType, req.tgtLanguageType, req.srcContent, req.tgtContent), "AddOrUpdateMemoryItemAsync", null, true, true);
            LogResult("AddOrUpdateMemoryItemAsync");
        }
    }
}
