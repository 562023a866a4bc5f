/*
 * Backs the translation settings window. On construction it loads the translate mode, the memory
 * library list, the output folder, the bilingual layout and the source-folder flag from local
 * storage and the server. Several setters persist what they are given, so assignments made while
 * loading are saved too: the initial TranslateMode and Domain are written back, and a missing
 * source-folder flag is stored as False. The memory library list arrives asynchronously, after the
 * constructor returns. Bilingual state lives in three places that the code keeps in step by hand:
 * the user configuration, CacheService.Current.DoubleLangEnum and TmpDoubleLangEnum.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Client.Common;
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Modules.Components.Models;
using Client.Service;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Core.ClientService.Client;
using Core.ClientService.Model;
using Core.Model;
using Lib.Log;
using TranslateMode = Client.Service.StaticService.TranslateMode;
using SecretLevel = Client.Controls.Base.SecretLevel;

namespace Client.Modules.LoginV2.Views
{
    public class TranslateSettingsViewModel : ViewModelBase
    {
        /// <summary>
        /// Handles all storage done here: plain key/value strings through Get/SetDicStrsTableData,
        /// and the configuration found by user name through Get/SetUserConfiguration.
        /// </summary>
        private LocalClientService LocalClientService = new LocalClientService();
        /// <summary>
        /// Starts as the bare suffix. GetDomains replaces it with the full key (prefix plus this
        /// suffix), which the Domain setter writes to. GetDomains builds that key from this field
        /// before overwriting it, so it must run only once per instance; the constructor is its
        /// only caller, through Init.
        /// </summary>
        private string DefaultTranslateDomainString = "DefaultTranslateDomainString";

        public TranslateSettingsViewModel()
        {
            // Init starts the memory library request, which finishes after the constructor
            // returns, so Domains and Domain can still be null when the window first binds.
            Init();
            InitCommands();

            InitAggs();
        }

        public override void InitAggs()
        {
            base.InitAggs();
            // On the "UpdateLangMenusMF" message, a Tag change is raised on every mode item, on
            // the current mode and on every bilingual item. This makes bindings on Tag re-evaluate
            // without any Tag value changing.
            MessageReceiver.MessageReceive(this, "UpdateLangMenusMF",
                arg =>
                {
                    TranslateModes.ToList().ForEach(X =>
                    {
                        X.RaisePropertyChanged("Tag");
                    });

                    TranslateMode.RaisePropertyChanged("Tag");

                    DoubleLangs.ToList().ForEach(X =>
                    {
                        X.RaisePropertyChanged("Tag");
                    });
                });
        }

        #region ToString
        public override string ToString()
        {
            // An anonymous object's ToString prints its members as "{ Name = value, ... }". Single
            // throws unless exactly one mode is checked, while Domain and the checked bilingual
            // item may be null.
            var jsonstr = new
            {
                TranslateMode = TranslateModes.Single(X => X.IsChecked).Name,
                Domain = this.Domain?.Name,
                TranslatePath = this.TranslatePath,
                IsOpenDoubleLang = this.IsOpenDoubleLang,
                DoubleLang = DoubleLangs.SingleOrDefault(X => X.IsChecked)?.Name,
                TmpClientBilingual = this.TmpDoubleLangEnum?.ToString()
            };
            return jsonstr.ToString();
        }
        #endregion

        private void InitCommands()
        {
            this.ShowCurrentInfoCommand = new RelayCommand(() =>
            {
                RequestViewHelper.Info(ToString());
            });

            this.SaveTranslateModeCommand = new RelayCommand((obj) =>
            {
            });
            this.ChangeTranslatePathCommand = new RelayCommand(() =>
            {
                // On Cancel nothing changes. Otherwise the trimmed path is stored under
                // "TranslatePath" first and then the bound property is updated.
                var fb = new FolderBrowserDialog();
                var dialogresult = fb.ShowDialog();
                if (dialogresult == DialogResult.Cancel)
                {
                    return;
                }
                var tmppath = fb.SelectedPath.Trim();
                LocalClientService.SetDicStrsTableData("TranslatePath", tmppath);
                this.TranslatePath = tmppath;
            });
        }

        /// <summary>
        /// Runs the loaders in order without awaiting any of them. GetDomains returns to this
        /// method once its server request is pending, so the loaders after it run before the
        /// library list arrives.
        /// </summary>
        private async void Init()
        {
            GetTranslateMode();
            GetDomains();
            GetTranslatePath();
            GetDoubleLangs();
            GetFileLocation();
        }

        #region 是否启用源文件目录 IsSourceFileLocation
        private bool _IsSourceFileLocation;

        public bool IsSourceFileLocation
        {
            get { return this._IsSourceFileLocation; }
            set
            {
                // Writes "True" or "False" before keeping the value, so every assignment is
                // persisted, including the one made while loading.
                LocalClientService.SetDicStrsTableData("IsSourceFileLocation", value.ToString());
                this._IsSourceFileLocation = value;
                this.RaisePropertyChanged("IsSourceFileLocation");
            }
        }
        #endregion
        /// <summary>
        /// 获取是否启用源文件目录
        /// </summary>
        private void GetFileLocation()
        {
            var IsSourceFileLocation = LocalClientService.GetDicStrsTableData("IsSourceFileLocation");
            if (!string.IsNullOrEmpty(IsSourceFileLocation))
            {
                // Only "true" or "false" in any letter case is accepted. Anything else, or a
                // missing entry, falls through to false, and the setter then writes it back; for
                // example, a stored "yes" is replaced by "False".
                if (IsSourceFileLocation.ToLower() == "true" || IsSourceFileLocation.ToLower() == "false")
                {
                    this.IsSourceFileLocation = bool.Parse(IsSourceFileLocation);
                    return;
                }
            }
            this.IsSourceFileLocation = false;
        }

        #region Getters

        private void GetTranslateMode()
        {
            // The user's configuration is found by user name, ignoring case. Without ExtendInfo
            // the mode defaults to Normal; otherwise the stored "TranslateMode" entry is parsed by
            // enum name, and Enum.Parse throws on a name it does not know.
            var userconfig = LocalClientService.GetUserConfiguration((Y, K) => Y.ToLower() == CacheService.Current.User.UserName.ToLower());
            var selectmodelinfo = (TranslateMode)Enum.Parse(typeof(TranslateMode), userconfig.ExtendInfo == null ? "Normal" : LocalClientService.GetExtendInfo(userconfig.ExtendInfo, "TranslateMode").ToString());
            // Only Normal, Exact and OCR are offered. If the stored mode is any other enum member,
            // no item is checked and the Single below throws.
            var modes = (from x in new[] { Client.Service.StaticService.TranslateMode.Normal, Client.Service.StaticService.TranslateMode.Exact, Client.Service.StaticService.TranslateMode.OCR }
                         select x.ToString()).ToList();
            var langmodels = (from x in modes
                              select new LangModel()
                              {
                                  Tag = x,
                                  IsChecked = selectmodelinfo.ToString() == x,
                                  Action = new RelayCommand((model) =>
                                  {
                                  })
                              }).ToList();
            this.TranslateModes = new ObservableCollection<LangModel>(langmodels);

            // Assigning through the property also calls SaveTranslateMode, so opening the window
            // saves the current mode again.
            this.TranslateMode = this.TranslateModes.Single(X => X.IsChecked == true);
        }

        private async void GetDomains()
        {
            var xdomain = string.Empty;
            var isCustom = CacheService.Current.IsCustom;
            var isPro = CacheService.Current.DomainType == "Pro";
            var translateDefaultDomainKeyString = string.Empty;
            // The key prefix is CustomNameShort for custom builds, the stored "CurrentProVersion"
            // for Pro, and the DomainType text otherwise. For example, a DomainType of "Abc" gives
            // the key "AbcDefaultTranslateDomainString".
            if (isCustom)
            {
                var xdDomain = CacheService.Current.CustomNameShort;
                translateDefaultDomainKeyString = xdDomain + this.DefaultTranslateDomainString;
            }
            else
            {
                if (isPro)
                {
                    var xdDomain = LocalClientService.GetDicStrsTableData("CurrentProVersion");
                    translateDefaultDomainKeyString = xdDomain + this.DefaultTranslateDomainString;
                }
                else
                {
                    var xdDomain = CacheService.Current.DomainType.ToString();
                    translateDefaultDomainKeyString = xdDomain + this.DefaultTranslateDomainString;
                }
            }

            this.DefaultTranslateDomainString = translateDefaultDomainKeyString;

            var memorylibs = await this.ExecuteRequestAsync(ClientManager.Proxy.GetMemoryLibsAsync(), "GetMemoryLibsAsync", null, true, true);

            if (memorylibs != null && memorylibs.Any())
            {
                // The saved library id is kept only if it still matches a returned library. When
                // it is empty or no longer matches, the first library's id is used.
                var current = LocalClientService.GetDicStrsTableData(translateDefaultDomainKeyString);
                if (string.IsNullOrEmpty(current))
                {
                    current = memorylibs.First().Id.ToString();
                }
                else
                {
                    if (!memorylibs.Any(X => X.Id.ToString() == current))
                    {
                        current = memorylibs.First().Id.ToString();
                    }
                }

                this.Domains = new ObservableCollection<LangModel>((from x in memorylibs select new LangModel() { Name = x.Name, Tag = x.Id.ToString(), IsChecked = x.Id.ToString() == current }).ToList());

                // Single needs exactly one library whose id text matches. Assigning Domain writes
                // the chosen id under the prefixed key, so a fallback choice is saved at once.
                this.Domain = this.Domains.Single(x => x.IsChecked == true);
            }
            else
            {
                // With no libraries, Domains and Domain keep their current values (null on first
                // load) and nothing is saved.
                Log.Info("GetMemoryLibsAsync-> No Items!");
            }
        }

        /// <summary>
        /// 获取翻译路径
        /// </summary>
        private void GetTranslatePath()
        {
            var tmppath = LocalClientService.GetDicStrsTableData("TranslatePath");
            // A saved path that does not exist on disk is created. An empty or missing path is
            // passed through unchanged and no folder is created.
            if (!string.IsNullOrEmpty(tmppath) && !System.IO.Directory.Exists(tmppath))
            {
                System.IO.Directory.CreateDirectory(tmppath);
            }
            this.TranslatePath = tmppath;
        }

        /// <summary>
        /// Holds the last bilingual layout chosen in this view model. It is null until an item's
        /// Action runs or IsOpenDoubleLang is switched on. It is kept while bilingual output is
        /// off, so switching it back on can reselect the same layout.
        /// </summary>
        DoubleLangEnum? TmpDoubleLangEnum { get; set; }

        /// <summary>
        /// 获取密级
        /// </summary>
        private void GetSecrets()
        {
            // A missing "MISecretLevel" entry is set to SecretLevel.L0 and saved. The list then
            // holds one item per SecretLevel name, checked when that name equals the stored text.
            var userSecret = LocalClientService.GetDicStrsTableData("MISecretLevel");
            if (string.IsNullOrEmpty(userSecret))
            {
                userSecret = SecretLevel.L0.ToString();
                LocalClientService.SetDicStrsTableData("MISecretLevel", userSecret);
            }

            this.Secrets = new ObservableCollection<LangModel>((from x in Enum.GetNames(typeof(SecretLevel))
                                                                select new LangModel() { Name = x, Tag = x, IsChecked = x == userSecret }).ToList());
        }

        /// <summary>
        /// 获取双语
        /// </summary>
        private void GetDoubleLangs()
        {
            // Skip(1) drops "None", leaving the four paragraph and page layouts in this order. An
            // item starts checked when its mapped DoubleLangEnum equals the cached one.
            var skipenumstr = new[] { "None", "CrossParagraphAndSourceFirst", "CrossParagraphAndDestinationFirst", "CrossPageAndSourceFirst", "CrossPageAndDestinationFirst" }.Skip(1).ToList();
            var models = (from x in skipenumstr
                          select new LangModel()
                          {
                              Tag = x,
                              IsChecked = ConvertLocalDoubleLang(x.ToEnum<EBilingualType>()) == CacheService.Current.DoubleLangEnum,
                              Action = new RelayCommand((obj) =>
                              {
                                  //索引：
                                  //1 CrossParagraphAndSourceFirst
                                  //2 CrossParagraphAndDestinationFirst
                                  //3 CrossPageAndSourceFirst
                                  //4 CrossPageAndDestinationFirst
                                  var tmp = obj as LangModel;
                                  // The Action ignores any argument that is not a LangModel.
                                  if (tmp != null)
                                  {
                                      // Reloads the user configuration, sets the mapped layout and
                                      // saves it, then updates TmpDoubleLangEnum and the cache so
                                      // all three agree. For example, Tag
                                      // "CrossPageAndSourceFirst" saves BeforePage.
                                      var oldUserConfig = UserConfigurationMapper.MapVmodelToEntity(LocalClientService.GetUserConfiguration((Y, K) => Y == CacheService.Current.User.UserName.ToLower()));
                                      oldUserConfig.DoubleLang = ConvertLocalDoubleLang(tmp.Tag.ToEnum<EBilingualType>());
                                      LocalClientService.SetUserConfiguration(CacheService.Current.User.UserName.ToLower(), oldUserConfig);
                                      TmpDoubleLangEnum = oldUserConfig.DoubleLang;

                                      CacheService.Current.DoubleLangEnum = oldUserConfig.DoubleLang;
                                  }
                              })
                          }).ToList();
            this.DoubleLangs = new ObservableCollection<LangModel>(models);
            // Bilingual output counts as on when the cached layout's numeric value is non-zero.
            // Assigning through the setter runs its logic during loading: if it is on but the
            // cached layout matches none of the four items, the first item is checked and its
            // Action saves it.
            this.IsOpenDoubleLang = (int)CacheService.Current.DoubleLangEnum != 0;
        }

        private DoubleLangEnum ConvertLocalDoubleLang(EBilingualType eBilingualType)
        {
            // Any input not listed, including None, maps to CloseDoubleLang. OnlySourceLang and
            // OnlyDestinationLang are mapped too, although the bilingual list never offers them.
            var defaultenum = DoubleLangEnum.CloseDoubleLang;
            switch (eBilingualType)
            {
                case EBilingualType.CrossParagraphAndSourceFirst:
                    defaultenum = DoubleLangEnum.BeforeParagraph;
                    break;
                case EBilingualType.CrossParagraphAndDestinationFirst:
                    defaultenum = DoubleLangEnum.AfterParagraph;
                    break;
                case EBilingualType.CrossPageAndSourceFirst:
                    defaultenum = DoubleLangEnum.BeforePage;
                    break;
                case EBilingualType.CrossPageAndDestinationFirst:
                    defaultenum = DoubleLangEnum.AfterPage;
                    break;
                case EBilingualType.OnlySourceLang:
                    defaultenum = DoubleLangEnum.OnlySourceLang;
                    break;
                case EBilingualType.OnlyDestinationLang:
                    defaultenum = DoubleLangEnum.OnlyDestinationLang;
                    break;
            }
            return defaultenum;
        }

        private EBilingualType ConvertServerDoubleLang(DoubleLangEnum dl)
        {
            // This is the reverse of ConvertLocalDoubleLang; any value not listed gives None.
            var defaultenum = EBilingualType.None;
            switch (dl)
            {
                case DoubleLangEnum.BeforeParagraph:
                    defaultenum = EBilingualType.CrossParagraphAndSourceFirst;
                    break;
                case DoubleLangEnum.AfterParagraph:
                    defaultenum = EBilingualType.CrossParagraphAndDestinationFirst;
                    break;
                case DoubleLangEnum.BeforePage:
                    defaultenum = EBilingualType.CrossPageAndSourceFirst;
                    break;
                case DoubleLangEnum.AfterPage:
                    defaultenum = EBilingualType.CrossPageAndDestinationFirst;
                    break;
                case DoubleLangEnum.OnlySourceLang:
                    defaultenum = EBilingualType.OnlySourceLang;
                    break;
                case DoubleLangEnum.OnlyDestinationLang:
                    defaultenum = EBilingualType.OnlyDestinationLang;
                    break;
                case DoubleLangEnum.CloseDoubleLang:
                    defaultenum = EBilingualType.None;
                    break;
            }
            return defaultenum;
        }
        #endregion
        #region Binding

        #region 展示该账号当前个性化配置信息 ShowCurrentInfoCommand
        public RelayCommand ShowCurrentInfoCommand
        {
            get;
            set;
        }
        #endregion

        #region 保存翻译模式 SaveTranslateModeCommand
        public RelayCommand SaveTranslateModeCommand
        {
            get;
            set;
        }
        #endregion

        #region 修改翻译目录 ChangeTranslatePathCommand
        public RelayCommand ChangeTranslatePathCommand
        {
            get;
            set;
        }
        #endregion

        #region 翻译器模式 TranslateModes [自动默认带保存]
        private ObservableCollection<LangModel> _TranslateModes;

        public ObservableCollection<LangModel> TranslateModes
        {
            get { return this._TranslateModes; }
            set
            {
                this._TranslateModes = value;
                this.RaisePropertyChanged("TranslateModes");
            }
        }

        private LangModel _TranslateMode;

        public LangModel TranslateMode
        {
            get { return this._TranslateMode; }
            set
            {
                this._TranslateMode = value;
                // Every non-null assignment, whether from loading or from the UI, saves the mode
                // for the current user through SaveTranslateMode.
                if (value != null)
                {
                    var uservm = LocalClientService.GetUserConfiguration((Y, K) => Y.ToLower() == CacheService.Current.User.UserName.ToLower());
                    var newmode = value.Tag.ToEnum<TranslateMode>();
                    //更改翻译模式
                    LocalClientService.SaveTranslateMode(uservm, newmode);
                }

                this.RaisePropertyChanged("TranslateMode");
            }
        }
        #endregion

        #region 记忆库模式 Domains
        private ObservableCollection<LangModel> _Domains;

        public ObservableCollection<LangModel> Domains
        {
            get { return this._Domains; }
            set
            {
                this._Domains = value;
                this.RaisePropertyChanged("Domains");
            }
        }

        private LangModel _Domain;

        public LangModel Domain
        {
            get { return this._Domain; }
            set
            {
                this._Domain = value;
                // The chosen library id is written under the key GetDomains built, and a null
                // value writes nothing.
                if (value != null)
                {
                    LocalClientService.SetDicStrsTableData(DefaultTranslateDomainString, value.Tag);
                }

                this.RaisePropertyChanged("Domain");
            }
        }

        #endregion

        #region 翻译目录 TranslatePath
        private string _TranslatePath;
        public string TranslatePath
        {
            get { return this._TranslatePath; }
            set
            {
                // This setter only updates the binding; ChangeTranslatePathCommand does the
                // persisting.
                this._TranslatePath = value;
                this.RaisePropertyChanged("TranslatePath");
            }
        }
        #endregion

        #region 是否启用双语 IsOpenDoubleLang
        private bool _IsOpenDoubleLang;

        public bool IsOpenDoubleLang
        {
            get { return this._IsOpenDoubleLang; }
            set
            {
                this._IsOpenDoubleLang = value;

                // Switching off saves CloseDoubleLang to the user configuration and the cache but
                // keeps TmpDoubleLangEnum for later. If no layout has been chosen in this view
                // model yet, nothing is saved.
                if (value == false)
                {
                    if (TmpDoubleLangEnum != null)
                    {
                        var oldUserConfig = UserConfigurationMapper.MapVmodelToEntity(LocalClientService.GetUserConfiguration((Y, K) => Y == CacheService.Current.User.UserName.ToLower()));
                        oldUserConfig.DoubleLang = DoubleLangEnum.CloseDoubleLang;
                        LocalClientService.SetUserConfiguration(CacheService.Current.User.UserName.ToLower(), oldUserConfig);
                        CacheService.Current.DoubleLangEnum = oldUserConfig.DoubleLang;
                    }
                }

                if (value == true)
                {
                    if (TmpDoubleLangEnum != null)
                    {
                        // Finds the item whose Tag maps to the remembered layout. The
                        // false-then-true assignment makes it pass through an unchecked state
                        // before ending checked. If no item matches, the first one is checked.
                        var tmpselectedlang = DoubleLangs.FirstOrDefault(x => TmpDoubleLangEnum.Value == ConvertLocalDoubleLang(x.Tag.ToString().ToEnum<EBilingualType>()));

                        if (tmpselectedlang != null)
                        {
                            tmpselectedlang.IsChecked = false;
                            tmpselectedlang.IsChecked = true;
                        }
                        else
                        {
                            DoubleLangs.First().IsChecked = true;
                        }

                    }
                    else
                    {
                        // With nothing remembered and nothing checked, the first layout is checked
                        // and its Action runs, which saves it and sets both the cache and
                        // TmpDoubleLangEnum.
                        if (!DoubleLangs.Any(X => X.IsChecked))
                        {
                            DoubleLangs.First().IsChecked = true;
                            DoubleLangs.First().Action?.Execute(DoubleLangs.First());
                        }
                    }

                    // Remembers the checked layout; Single needs exactly one checked item at this
                    // point.
                    TmpDoubleLangEnum = ConvertLocalDoubleLang(DoubleLangs.Single(x => x.IsChecked == true).Tag.ToEnum<EBilingualType>());
                }

                this.RaisePropertyChanged("IsOpenDoubleLang");
            }
        }
        #endregion

        #region 双语状态 DoubleLangs
        private ObservableCollection<LangModel> _DoubleLangs;

        public ObservableCollection<LangModel> DoubleLangs
        {
            get { return this._DoubleLangs; }
            set
            {
                this._DoubleLangs = value;
                this.RaisePropertyChanged("DoubleLangs");
            }
        }
        #endregion

        #region 密级 MISecretLevel
        private ObservableCollection<LangModel> _Secrets;
        /// <summary>
        /// GetSecrets fills this list, one item per SecretLevel name.
        /// </summary>
        public ObservableCollection<LangModel> Secrets
        {
            get { return this._Secrets; }
            set
            {
                this._Secrets = value;
                this.RaisePropertyChanged("Secrets");
            }
        }
        #endregion

        #endregion
    }
}
