/*
 * Holds the login screen's bindable state and the setup steps that fill it. That state covers
 * background and logo paths, the left and right language flags, menu hover and drag flags,
 * connection flags, batch-translation progress, commands and dialog requests. InitVars resets the
 * user models, empties FlagLists and loads the notify menus. LoadedAction loads local data and
 * creates the translate view model, and HandleLRFlag picks the source and target flags. Much
 * behaviour branches on CacheService.Current, read on every call rather than stored. LeftFlag,
 * RightFlag, IsShowMenu, IsExpandLang and IsNotConnecting are computed in their getters, so
 * whatever changes their inputs must also raise their notifications.
 */
#region Resource

using FlagType = Client.Common.Base.ImagePathType;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Client.Basic;
using Client.Common;
using Client.Common.Base;
using Client.Common.Transition;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Modules.Components;
using Client.Modules.Components.LocalHelper;
using Client.Service.LocalService;
using Client.Service.StaticService;
using Core.Model;
using Prism.Interactivity.InteractionRequest;
using static Client.Base.ModelBase.LockHelper;
using Client.Modules.LoginV2.Views;
using Newtonsoft.Json;
using STSdb4.Database;
using static Client.Common.ViewModel.RelayCommand;
#endregion
namespace Client.Modules.LoginV2.ViewModels
{
    public partial class LoginViewModel : ViewModelBase
    {
        /// <summary>
        /// Chooses the source flag from FlagLists, then the target flag by product mode. The off
        /// version forces a "zs" target, the Bo domain keeps or derives one, and other domains read
        /// it from the list. FlagLists must hold at least one item, because First() throws on an
        /// empty list. It is async void with no await, so it runs synchronously, and any exception
        /// is raised on the synchronization context rather than returned to the caller.
        /// </summary>
        private async void HandleLRFlag()
        {
            // Prefers the first flag already marked as source; when none is marked it falls back
            // to the first item. For example, [en, zs] with no source marks gives en, which the
            // next line then marks.
            var leftFlag = FlagLists.Any(T => T.IsSourceLang) ? FlagLists.FirstOrDefault(T => T.IsSourceLang) : FlagLists.First();
            //保持左边始终是选中状态
            leftFlag.IsSourceLang = true;
            // In online mode the LeftFlag getter ignores the stored value and returns the first
            // IsSourceLang flag. After the marking above, that is this same flag, so this
            // assignment mainly raises the change notification.
            LeftFlag = leftFlag;


            // Off version: the target is a new flag for code "zs" built from the image-path
            // convention, not taken from FlagLists. The RightFlag getter returns the stored field
            // in this mode, so the built object is what later reads see.
            if (CacheService.Current.IsOffVersion)
            {
                var allLangs = LocalClientService.GetAllFlags();
                var code = LanguageType.zs.ToString();
                // All three image paths share the code and differ only in the size suffix; Name
                // comes from the localized language string for the same code.
                RightFlag = new FlagInfoVModel()
                {
                    ImageUrlSmall = GetFlagImage(code, FlagType.Small),
                    ImageUrlChecked = GetFlagImage(code, FlagType.Selected),
                    ImageUrl = GetFlagImage(code, FlagType.Normal),
                    LangCode = code,
                    IsTargetLang = true,
                    Name = LangHelperExtessions.ToLangString(code)
                };
            }
            else if (CacheService.Current.DomainType == DomainType.Bo.ToString())
            {
                // Bo domain: RightFlag reads its stored field here. A target kept from an earlier
                // call is replaced only if FlagLists now marks one; otherwise the old object
                // stays.
                if (RightFlag != null)
                {
                    RightFlag = FlagLists.FirstOrDefault(T => T.IsTargetLang) ?? RightFlag;
                }
                else
                {
                    // With no stored target, the list's first marked target is used only when some
                    // marked target has a code different from the left flag's code.
                    if (FlagLists.Any(T => T.IsTargetLang && T.LangCode != LeftFlag.LangCode))
                    {
                        RightFlag = FlagLists.FirstOrDefault(T => T.IsTargetLang);
                    }
                    else
                    {
                        // Otherwise a target is built opposite the left side. A left code of "zs"
                        // gives the name of LanguageType.Chinese, and any other left code, such as
                        // "bo", gives "zs".
                        var code = LeftFlag.LangCode == "zs"
                            ? LanguageType.Chinese.ToString()
                            : "zs";
                        RightFlag = new FlagInfoVModel()
                        {
                            ImageUrlSmall = GetFlagImage(code, FlagType.Small),
                            ImageUrlChecked = GetFlagImage(code, FlagType.Selected),
                            ImageUrl = GetFlagImage(code, FlagType.Normal),
                            LangCode = code,
                            IsTargetLang = true,
                            Name = LangHelperExtessions.ToLangString(code)
                        };
                    }
                }
            }
            else
            {
                // Other domains: the getter recomputes the target from FlagLists on every read, so
                // this stores the same result and raises the notification. The result is null when
                // no flag is marked as target.
                RightFlag = FlagLists.FirstOrDefault(T => T.IsTargetLang);
            }
            // Pro leaves both flags as chosen above, without the Bo index and checked-image
            // changes below.
            if (CacheService.Current.DomainType == DomainType.Pro.ToString())
                return;//专业版不包括左右切换条

            if (CacheService.Current.DomainType == DomainType.Bo.ToString())
            {
                // Every Bo path above leaves RightFlag non-null, and LeftFlag resolves to the flag
                // marked at the top, so both dereferences here find an object. Both sides get
                // Index -1 before their checked images are replaced.
                RightFlag.Index = LeftFlag.Index = -1;
                HandleSepicalFlag(RightFlag);
                HandleSepicalFlag(LeftFlag);
            }
        }
        /// <summary>
        /// Builds a resource path from the language code and the lowercased enum member name. For
        /// example, code "zs" with FlagType.Selected gives
        /// /Client.Common;component/Images/Flags/zs_selected.png. The parameter named FlagType
        /// shadows the using alias, so FlagType in the body is the argument.
        /// </summary>
        private string GetFlagImage(string code, FlagType FlagType)
        {
            var uri = "/Client.Common;component/Images/Flags/" + code + "_" + FlagType.ToString().ToLower() + ".png";
            return uri;
        }
        /// <summary>
        /// Overrides ImageUrlChecked with a localized string from LangHelper.Language for the codes
        /// bo, ug and zs. Any other code, or a null LangCode, matches no case and keeps the image
        /// path set earlier.
        /// </summary>
        private void HandleSepicalFlag(FlagInfoVModel flag)
        {
            switch (flag.LangCode)
            {
                case "bo":
                    flag.ImageUrlChecked = LangHelper.Language.StringMenu_BO;
                    break;
                case "ug":
                    flag.ImageUrlChecked = LangHelper.Language.StringMenu_UG;
                    break;
                case "zs":
                    flag.ImageUrlChecked = LangHelper.Language.StringMenu_Han;
                    break;
            }
        }
        /// <summary>
        /// Resets per-screen state in a fixed order: the start logo is hidden and the background
        /// paths are set before the user models are replaced and FlagLists is emptied. Because the
        /// method is async void, the caller may resume at the await on SetNotifyMenus.
        /// StartLogoModel and IsNormalStartShow are therefore set only after the notify menus
        /// finish loading.
        /// </summary>
        private async void InitVars()
        {
            HideStartLogo();
            SetLoginBackImagePath();
            InitMessageActions();
            UserInfo = new UserInfoVModel();
            UserConfig = new UserConfigVModel();
            // An empty list rather than null, so the online LeftFlag and RightFlag getters can run
            // FirstOrDefault without throwing. They return null until flags are added.
            FlagLists = new ObservableCollection<FlagInfoVModel>();
            await SetNotifyMenus();
            StartLogoModel = new UIFireLogoModel();
            // Only the User and Pro domains turn the normal start display on; other domains leave
            // it at whatever value it already had.
            if (CacheService.Current.DomainType == DomainType.User.ToString()
                || CacheService.Current.DomainType == DomainType.Pro.ToString())
            {
                IsNormalStartShow = true;
            }
        }
        /// <summary>
        /// A custom build with a LoginBack file uses that file and also picks the logos whose names
        /// contain LoginLogo and MainLogo, each null when absent. A custom build without one falls
        /// back to the zh-CN default for its domain. The non-custom path never touches the logos.
        /// </summary>
        private void SetLoginBackImagePath()
        {
            if (CacheService.Current.IsCustom)
            {
                if (CacheService.Current.CustomFiles.Any(X => X.Contains("LoginBack")))
                {
                    // First is only reached after Any found a match, so it cannot throw here; with
                    // several matches the earliest entry in CustomFiles wins.
                    BackImagePath = CacheService.Current.CustomFiles.First(X => X.Contains("LoginBack"));
                    LoginLogo = CacheService.Current.CustomFiles.FirstOrDefault(X => X.Contains("LoginLogo"));
                    MainLogo = CacheService.Current.CustomFiles.FirstOrDefault(X => X.Contains("MainLogo"));
                }
                else
                {
                    BackImagePath = "Client.Common;component/Images/ComLogin/ChinaRegion/zh-CN/" + CacheService.Current.DomainType + ".png";
                }
            }
            else
            {
                // Only zh-CN and ko-KR have their own image folders. Any other SepicalLang, such
                // as ja-JP with DomainType User, gives
                // Client.Common;component/Images/ComLogin/ChinaRegion/en-US/User.png.
                var lang = CacheService.Current.SepicalLang == "zh-CN"
                    ? "zh-CN"
                    : (CacheService.Current.SepicalLang == "ko-KR" ? "ko-KR" : "en-US");
                BackImagePath = "Client.Common;component/Images/ComLogin/ChinaRegion/" + lang + "/" + CacheService.Current.DomainType + ".png";
            }
        }
        #region 语言显示左右两边

        /// <summary>
        /// Replaces FlagLists with five placeholder flags indexed 1 to 5. They carry no language
        /// code and no source or target marks, so HandleLRFlag on this list would mark the Index 1
        /// item as source and find no listed target.
        /// </summary>
        private void GetFlagLists()
        {
            var testModels = new ObservableCollection<FlagInfoVModel>();
            for (var i = 0; i < 5; i++)
            {
                testModels.Add(new FlagInfoVModel
                {
                    Index = 1 + i
                });
            }
            FlagLists = testModels;
        }
        #endregion

        /// <summary>
        /// Like most setters in this class, the field is written only when the value differs, but
        /// the notification is raised on every set. Bound views therefore refresh even when the
        /// same value is assigned again.
        /// </summary>
        public bool IsAddFirstMemory
        {
            get { return _IsAddFirstMemory; }
            set
            {
                if (_IsAddFirstMemory != value)
                {
                    _IsAddFirstMemory = value;
                }
                RaisePropertyChanged(() => IsAddFirstMemory);
            }
        }

        public RelayCommand ShowMemoryFileCommand { get; set; }

        #region 属性
        #region 命令
        /// <summary>
        /// These command properties are plain auto-properties with no change notification. They
        /// must be assigned before the view binds, because existing bindings do not see a later
        /// reassignment.
        /// </summary>
        public RelayCommand ShowSelectLangCommand { get; set; }

        public RelayCommand ShowSettingCommand { get; set; }

        public RelayCommand LoginCommand { get; set; }

        public RelayCommand ShowModifyPassCommand { get; set; }

        public RelayCommand ShowChatAddressCommand { get; set; }

        public RelayCommand CheckUserNameCommand { get; set; }

        public RelayCommand EnterLoginCommand { get; set; }

        public RelayCommand ShowMemoriesAndFilesCommand { get; set; }

        public RelayCommand ShowThemeColorCommand { get; set; }

        public RelayCommand ShowDemoGuideCommand { get; set; }

        public RelayCommand RemenberCommand { get; set; }

        public RelayCommand RemenberAutoLoginCommand { get; set; }

        public RelayCommand CheckRemenberCommand { get; set; }

        public RelayCommand ChangeOffLangCommand { get; set; }

        public RelayCommand GetValidateFingerUserNameCommand { get; set; }

        /// <summary>
        /// Unlike the RelayCommand properties, these ICommand setters raise notifications, so
        /// bindings pick up a command swapped in after the view has loaded.
        /// </summary>
        public ICommand EndCommand
        {
            get { return _endCommand; }
            set
            {
                _endCommand = value;
                RaisePropertyChanged(() => EndCommand);
            }
        }

        public ICommand LeftEndCommand
        {
            get { return _LeftEndCommand; }
            set
            {
                _LeftEndCommand = value;
                RaisePropertyChanged(() => LeftEndCommand);
            }
        }

        public ICommand RightEndCommand
        {
            get { return _RightEndCommand; }
            set
            {
                _RightEndCommand = value;
                RaisePropertyChanged(() => RightEndCommand);
            }
        }
        public ICommand DeleteLocalRecordCommand
        {
            get { return _DeleteLocalRecordCommand; }
            set
            {
                _DeleteLocalRecordCommand = value;
                RaisePropertyChanged(() => DeleteLocalRecordCommand);
            }
        }

        public RelayCommand DeleteLocalUserCommand { get; set; }

        public RelayCommand ChangeTranslateModeCommand { get; set; }

        public RelayCommand OpenSplitFileCommand { get; set; }

        public RelayCommand ToWebCommand { get; set; }

        public RelayCommand ChangeLeftLangCommand { get; set; }

        public RelayCommand ChangeRightLangCommand { get; set; }

        public RelayCommand ExChangeLangCommand { get; set; }
        public RelayCommand CheckCapsLockCommand { get; set; }

        #endregion
        public bool IsToggleMenu
        {
            get { return _isToggleMenu; }
            set
            {
                if (_isToggleMenu != value)
                {
                    _isToggleMenu = value;
                }
                RaisePropertyChanged(() => IsToggleMenu);
            }
        }

        /// <summary>
        /// Every set broadcasts the new value through MessageBase.UpdateIsCorner. True also clears
        /// LockInfo.IsLockApp, while false sends UpdateLockStatus instead. All of this happens even
        /// when the value is unchanged.
        /// </summary>
        public bool IsCorner
        {
            get
            {
                return _isCorner;
            }
            set
            {
                _isCorner = value;
                MessageBase.NotifyObject(nameof(MessageBase.UpdateIsCorner), value);
                if (value)
                    LockInfo.IsLockApp = false;
                else
                    MessageBase.Notify(nameof(MessageBase.UpdateLockStatus), "");
                RaisePropertyChanged(() => IsCorner);
            }
        }

        public bool IsShowGuide
        {
            get { return _IsShowGuide; }
            set
            {
                if (_IsShowGuide != value)
                {
                    _IsShowGuide = value;
                }
                RaisePropertyChanged(() => IsShowGuide);
            }
        }

        //菜单边框拖动
        public bool IsMenuDragStart
        {
            get { return _IsMenuDragStart; }
            set
            {
                if (_IsMenuDragStart != value)
                {
                    _IsMenuDragStart = value;
                }
                RaisePropertyChanged(() => IsMenuDragStart);
            }
        }
        /// <summary>
        /// Raises notifications only on an actual change, and also raises IsShowMenu because that
        /// getter hides the menu while a drag is in progress.
        /// </summary>
        public bool IsMenuDragging
        {
            get { return _IsMenuDragging; }
            set
            {
                if (_IsMenuDragging != value)
                {
                    _IsMenuDragging = value;
                    RaisePropertyChanged(() => IsMenuDragging);
                    RaisePropertyChanged(() => IsShowMenu);
                }
            }
        }
        public bool IsMenuDragged
        {
            get { return _IsMenuDragged; }
            set
            {
                if (_IsMenuDragged != value)
                {
                    _IsMenuDragged = value;
                }
                RaisePropertyChanged(() => IsMenuDragged);
            }
        }
        /// <summary>
        /// Leaving the menu (false) ends any drag, which itself raises IsShowMenu, and then sends
        /// UpdateLockStatus. Nothing fires when the same value is assigned again.
        /// </summary>
        public bool IsOverOnMenu
        {
            get
            {
                return _IsOverOnMenu;

            }
            set
            {
                if (_IsOverOnMenu != value)
                {
                    _IsOverOnMenu = value;
                    if (!value) IsMenuDragging = false;
                    if (!value)
                        MessageBase.Notify(nameof(MessageBase.UpdateLockStatus), "");
                    RaisePropertyChanged(() => IsOverOnMenu);
                    RaisePropertyChanged(() => IsShowMenu);
                }
            }
        }


        /// <summary>
        /// When IsEnableOverMenu is on, visibility is derived: the menu shows only while hovered
        /// and not being dragged, and a set value is overwritten on the next read. A read that
        /// yields false also collapses both language panels, so refreshing this binding can change
        /// IsExpandLeft, IsExpandRight and IsExpandLang. For example, hovering during a drag gives
        /// false and closes both panels. When IsEnableOverMenu is off, the getter returns the last
        /// set value.
        /// </summary>
        public bool IsShowMenu
        {
            get
            {
                if (IsEnableOverMenu)
                {
                    var v = IsOverOnMenu && !IsMenuDragging;
                    if (!v)
                    {
                        IsExpandRight = false;
                        IsExpandLeft = false;
                    }
                    return _IsShowMenu = IsOverOnMenu && !IsMenuDragging;
                }
                else
                {
                    return _IsShowMenu;
                }

            }
            set
            {
                if (_IsShowMenu != value)
                {
                    _IsShowMenu = value;
                }
                RaisePropertyChanged(() => IsShowMenu);
            }
        }

        /// <summary>
        /// Also raises IsExpandLang, because that getter is computed from this flag and
        /// IsExpandRight.
        /// </summary>
        public bool IsExpandLeft
        {
            get { return _IsExpandLeft; }
            set
            {
                if (_IsExpandLeft != value)
                {
                    _IsExpandLeft = value;
                }
                RaisePropertyChanged(() => IsExpandLeft);
                RaisePropertyChanged(() => IsExpandLang);
            }
        }

        /// <summary>
        /// This setter writes and raises on every set without a change check.
        /// </summary>
        public bool IsOffClickFromLR
        {
            get { return _IsOffClickFromLR; }
            set
            {

                _IsOffClickFromLR = value;
                RaisePropertyChanged(() => IsOffClickFromLR);
            }
        }

        public bool IsExpandRight
        {
            get { return _IsExpandRight; }
            set
            {
                if (_IsExpandRight != value)
                {
                    _IsExpandRight = value;
                }
                RaisePropertyChanged(() => IsExpandRight);
                RaisePropertyChanged(() => IsExpandLang);
            }
        }

        public bool ShowMenuOuter
        {
            get { return _showMenuOuter; }
            set
            {
                if (_showMenuOuter != value)
                {
                    _showMenuOuter = value;
                }
                RaisePropertyChanged(() => ShowMenuOuter);
            }
        }

        public bool ToPreLogin
        {
            get { return _ToPreLogin; }
            set
            {
                if (_ToPreLogin != value)
                {
                    _ToPreLogin = value;
                }
                RaisePropertyChanged(() => ToPreLogin);
            }
        }

        public bool IsStartLogoEnd
        {
            get { return _IsStartLogoEnd; }
            set
            {
                if (_IsStartLogoEnd != value)
                {
                    _IsStartLogoEnd = value;
                }
                RaisePropertyChanged(() => IsStartLogoEnd);
            }
        }

        public bool IsHasFile
        {
            get
            {
                return _isHasFile;
            }
            set
            {
                if (_isHasFile != value)
                {
                    _isHasFile = value;
                }
                RaisePropertyChanged(() => IsHasFile);
            }
        }

        /// <summary>
        /// The getter recomputes the value as IsExpandLeft or IsExpandRight and caches it, so a
        /// value set directly lasts only until the next read. For example, setting true while both
        /// sides are false still reads back false.
        /// </summary>
        public bool IsExpandLang
        {
            get
            {
                return _isExpandLang = IsExpandLeft
                || IsExpandRight;

            }
            set
            {
                if (_isExpandLang != value)
                {
                    _isExpandLang = value;
                    RaisePropertyChanged(() => IsExpandLang);
                }
            }
        }

        public ObservableCollection<DemoModel> FileDemoModels
        {
            get { return _FileDemoModels; }
            set
            {
                _FileDemoModels = value;
                RaisePropertyChanged(() => FileDemoModels);
            }
        }

        public ObservableCollection<UIModel> LogoUIModels
        {
            get
            {
                return _logoUIModels;
            }
            set
            {
                _logoUIModels = value;
                RaisePropertyChanged(() => LogoUIModels);
            }
        }
        public UIModel RightGridModel
        {

            get
            {
                return _RightGridModel;
            }
            set
            {
                _RightGridModel = value;
                RaisePropertyChanged(() => RightGridModel);
            }

        }

        public UIModel LeftGridModel
        {

            get
            {
                return _LeftGridModel;
            }
            set
            {
                _LeftGridModel = value;
                RaisePropertyChanged(() => LeftGridModel);
            }

        }

        public UIModel TopGridModel
        {

            get
            {
                return _TopGridModel;
            }
            set
            {
                _TopGridModel = value;
                RaisePropertyChanged(() => TopGridModel);
            }

        }

        public UIModel UITransModel
        {
            get { return _UITransModel; }
            set
            {
                _UITransModel = value;
                RaisePropertyChanged(() => UITransModel);
            }
        }


        public UIModel LoginInputModel
        {
            get { return _LoginInputModel; }
            set
            {
                _LoginInputModel = value;
                RaisePropertyChanged(() => LoginInputModel);
            }
        }


        public string CulName
        {
            get { return _CulName; }
            set
            {
                _CulName = value;
                RaisePropertyChanged(() => CulName);
            }
        }

        public UIModel SplitFileModel
        {
            get { return _SplitFileModel; }
            set
            {
                _SplitFileModel = value;
                RaisePropertyChanged(() => SplitFileModel);
            }
        }

        public UIModel MenuModel
        {
            get { return _MenuModel; }
            set
            {
                _MenuModel = value;
                RaisePropertyChanged(() => MenuModel);
            }
        }

        public UIModel StartLogoModel
        {
            get { return _StartLogoModel; }
            set
            {
                _StartLogoModel = value;
                RaisePropertyChanged(() => StartLogoModel);
            }
        }

        public UIModel NotifyModel
        {
            get { return _NotifyModel; }
            set
            {
                _NotifyModel = value;
                RaisePropertyChanged(() => NotifyModel);
            }
        }

        public RotateDirection Direction
        {
            get { return _Direction; }
            set
            {
                _Direction = value;
                RaisePropertyChanged(() => Direction);
            }
        }

        public object ShowViewDataContext
        {
            get { return _ShowViewDataContext; }
            set
            {
                _ShowViewDataContext = value;
                RaisePropertyChanged(() => ShowViewDataContext);
            }
        }

        public string ShowViewKey
        {
            get { return _ShowViewKey; }
            set
            {
                _ShowViewKey = value;
                RaisePropertyChanged(() => ShowViewKey);
            }
        }

        /// <summary>
        /// Uses the base SetProperty helper instead of the explicit assign-and-raise pattern used
        /// by the other properties.
        /// </summary>
        public bool IsHandleUserNameChangedCommand
        {
            get { return _IsHandleUserNameChangedCommand; }
            set
            {
                SetProperty(ref _IsHandleUserNameChangedCommand, value);
            }
        }

        /// <summary>
        /// True unless both the update and client connections are in progress. Update true with
        /// client false gives true, and both true gives false. A set value is overwritten on the
        /// next read, and both source setters below raise this name as well.
        /// </summary>
        public bool IsNotConnecting
        {
            get
            {
                return _IsNotConnecting = !IsUpdateConnecting || !IsClientConnecting;
            }
            set
            {
                _IsNotConnecting = value;
                RaisePropertyChanged(() => IsNotConnecting);
            }
        }
        public bool IsUpdateConnecting
        {
            get { return _IsUpdateConnecting; }
            set
            {
                _IsUpdateConnecting = value;
                RaisePropertyChanged(() => IsUpdateConnecting);
                RaisePropertyChanged(() => IsNotConnecting);
            }
        }
        public bool IsClientConnecting
        {
            get { return _IsClientConnecting; }
            set
            {
                _IsClientConnecting = value;
                RaisePropertyChanged(() => IsClientConnecting);
                RaisePropertyChanged(() => IsNotConnecting);
            }
        }

        public bool IsNormalAniStart
        {
            get { return _IsNormalAniStart; }
            set
            {
                _IsNormalAniStart = value;
                RaisePropertyChanged(() => IsNormalAniStart);
            }
        }

        public bool IsNormalStartShow
        {
            get { return _IsNormalStartShow; }
            set
            {
                _IsNormalStartShow = value;
                RaisePropertyChanged(() => IsNormalStartShow);
            }
        }
        public TranslateViewModel TranslateViewModel
        {
            get
            {
                return _TranslateViewModel;
            }
            set
            {
                _TranslateViewModel = value;
                RaisePropertyChanged(() => TranslateViewModel);
            }
        }
        public FingerStatus FingerStatus
        {
            get { return _FingerStatus; }
            set
            {
                _FingerStatus = value;
                RaisePropertyChanged(() => FingerStatus);
            }
        }

        public UserInfoVModel UserInfo
        {
            get { return userInfoVModel; }
            set
            {
                userInfoVModel = value;
                RaisePropertyChanged(() => UserInfo);
            }
        }
        //是否要显示分片翻译的文件弹出菜单
        public bool ShowSplitTranslatedInfo
        {
            get
            {
                return _ShowSplitTranslatedInfo;
            }
            set
            {
                _ShowSplitTranslatedInfo = value;
                RaisePropertyChanged(() => ShowSplitTranslatedInfo);
            }
        }
        //分片翻译完的文件名
        public string SplitTranslatedFileName
        {
            get
            {
                return _SplitTranslatedFileName;
            }
            set
            {
                _SplitTranslatedFileName = value;
                RaisePropertyChanged(() => SplitTranslatedFileName);
            }
        }

        public UserConfigVModel UserConfig
        {
            get { return userConfig; }
            set
            {
                userConfig = value;
                RaisePropertyChanged(() => UserConfig);
            }
        }

        private string[] RecordUserNames { get; set; }

        #region 图谱登录
        public string SecretUserName
        {
            get { return _SecretUserName; }
            set
            {
                _SecretUserName = value;
                RaisePropertyChanged(() => SecretUserName);
            }
        }

        public string SecretPassword
        {
            get { return _SecretPassword; }
            set
            {
                _SecretPassword = value;
                RaisePropertyChanged(() => SecretPassword);
            }
        }
        #endregion

        private bool hasRemenbered { get; set; }
        public bool IsFigureLogin
        {
            get
            {
                return _IsFigureLogin;
            }
            set
            {
                _IsFigureLogin = value;
                RaisePropertyChanged(() => IsFigureLogin);
            }
        }

        /// <summary>
        /// Setting true sends SetMainWindowBack and false sends SetMainWindowFront, on every set
        /// including repeats of the current value.
        /// </summary>
        public bool IsHandleLocalFinger
        {
            get
            {
                return _IsHandleLocalFinger;
            }
            set
            {
                _IsHandleLocalFinger = value;
                if (value)
                    MessageBase.Notify(nameof(MessageBase.SetMainWindowBack));
                else
                    MessageBase.Notify(nameof(MessageBase.SetMainWindowFront));
                RaisePropertyChanged(() => IsHandleLocalFinger);
            }
        }

        public string BackImagePath
        {
            get
            {
                return _backImagePath;
            }
            set
            {
                _backImagePath = value;
                RaisePropertyChanged(() => BackImagePath);
            }
        }

        public string LoginLogo
        {
            get
            {
                return _LoginLogo;
            }
            set
            {
                _LoginLogo = value;
                RaisePropertyChanged(() => LoginLogo);
            }
        }

        public string MainLogo
        {
            get
            {
                return _MainLogo;
            }
            set
            {
                _MainLogo = value;
                RaisePropertyChanged(() => MainLogo);
            }
        }

        public string NotifyName
        {
            get
            {
                return _NotifyName;
            }
            set
            {
                _NotifyName = value;
                RaisePropertyChanged(() => NotifyName);
            }
        }

        public ObservableCollection<MenuInfoVModel> Menus
        {
            get { return _menus; }
            set
            {
                _menus = value;
                RaisePropertyChanged(() => Menus);
            }
        }

        public bool IsCheckedLocalDB
        {
            get { return _IsCheckLocalDB; }
            set
            {
                _IsCheckLocalDB = value;
                RaisePropertyChanged(() => IsCheckedLocalDB);
            }
        }

        public bool OpenCapsLock
        {
            get { return _OpenCapsLock; }
            set
            {
                _OpenCapsLock = value;
                RaisePropertyChanged(() => OpenCapsLock);
            }
        }

        /// <summary>
        /// Split mode can be switched on only during translation. The stored value is true only
        /// when IsTranslating and the requested value are both true, so setting true while idle
        /// stores false. The notification fires either way.
        /// </summary>
        public bool IsSplit
        {
            get
            {
                return _isSplit;
            }
            set
            {
                if (IsTranslating && value)
                {
                    _isSplit = true;
                }
                else
                {
                    _isSplit = false;
                }
                RaisePropertyChanged(() => IsSplit);
            }
        }

        public double BatchPercent
        {
            get { return _batchpercent; }
            set
            {
                _batchpercent = value;
                RaisePropertyChanged(() => BatchPercent);
            }
        }

        public int BatchIndex
        {
            get { return _batchindex; }
            set
            {
                _batchindex = value;
                RaisePropertyChanged(() => BatchIndex);
            }
        }

        public LocalTransModel CurrentBatchFile
        {
            get
            {
                return _CurrentBatchFile;
            }
            set
            {
                _CurrentBatchFile = value;
                RaisePropertyChanged(() => CurrentBatchFile);
            }
        }

        public ObservableCollection<LocalTransModel> CurrentBatchFiles
        {
            get
            {
                return _CurrentBatchFiles;
            }
            set
            {
                _CurrentBatchFiles = value;
                RaisePropertyChanged(() => CurrentBatchFiles);
            }
        }

        public ObservableCollection<MenuInfoVModel> NotifyMenus
        {
            get { return _NotifyMenus; }
            set
            {
                _NotifyMenus = value;
                RaisePropertyChanged(() => NotifyMenus);
            }
        }

        public CountryRegion CountryRegion
        {
            get { return _CountryRegion; }
            set
            {
                _CountryRegion = value;
                RaisePropertyChanged(() => CountryRegion);
            }
        }

        /// <summary>
        /// Replacing the collection raises FlagLists but not LeftFlag or RightFlag, even though
        /// their online getters read from it.
        /// </summary>
        public ObservableCollection<FlagInfoVModel> FlagLists
        {
            get { return _FlagLists; }
            set
            {
                _FlagLists = value;
                RaisePropertyChanged(() => FlagLists);
            }
        }

        /// <summary>
        /// The off version keeps the assigned flag. Otherwise each read returns the first
        /// IsSourceLang flag in FlagLists and overwrites the field, so an assigned flag survives
        /// only if it is that flag. FlagLists must be non-null whenever this is read in online
        /// mode.
        /// </summary>
        public FlagInfoVModel LeftFlag
        {
            get
            {
                if (CacheService.Current.IsOffVersion) return _leftFlag;
                return _leftFlag = FlagLists.FirstOrDefault(T => T.IsSourceLang);
            }
            set
            {
                _leftFlag = value;
                RaisePropertyChanged(() => LeftFlag);
            }
        }

        /// <summary>
        /// The off version and the Bo domain keep the assigned target, which HandleLRFlag builds or
        /// selects. All other modes recompute it from the first IsTargetLang flag in FlagLists,
        /// giving null when none is marked.
        /// </summary>
        public FlagInfoVModel RightFlag
        {
            get
            {
                if (CacheService.Current.IsOffVersion || CacheService.Current.DomainType == DomainType.Bo.ToString()) return _rightFlag;
                return _rightFlag = FlagLists.FirstOrDefault(T => T.IsTargetLang);
            }
            set
            {
                _rightFlag = value;
                RaisePropertyChanged(() => RightFlag);
            }
        }

        public RelayCommand DropToSingleTranslateCommand { get; set; }

        public RelayCommand DropToMutilTranslateCommand { get; set; }

        public bool IsAutoLogin
        {
            get { return isAutoLogin; }
            set
            {
                isAutoLogin = value;
                RaisePropertyChanged(() => IsAutoLogin);
            }
        }

        public ObservableCollection<LocalEventModel> InputLoginUsers
        {
            get
            {
                return loginusers;
            }
            set
            {
                loginusers = value;
                RaisePropertyChanged(() => InputLoginUsers);
            }
        }
        /// <summary>
        /// Prism interaction requests: the view listens to each one, and raising it opens the
        /// matching dialog.
        /// </summary>
        public InteractionRequest<ICallBackNotification> CallThemeColorSettingsRequest { get; set; }
        public InteractionRequest<ICallBackNotification> TestRequest { get; set; }
        public InteractionRequest<ICallBackNotification> CallFirstMemoryRequest { get; set; }
        public InteractionRequest<ICallBackNotification> CallSelectLangRequest { get; set; }
        public InteractionRequest<ICallBackNotification> CallSelectTransTypeRequest { get; set; }
        public InteractionRequest<ICallBackNotification> CallMemoryFileRequest { get; set; }
        public InteractionRequest<ICallBackNotification> CallSettingRequest { get; set; }
        public InteractionRequest<ICallBackNotification> CallModifyPasswordRequest { get; set; }
        public InteractionRequest<ICallBackNotification> CallChatAddressPasswordRequest { get; set; }
        public InteractionRequest<ICallBackNotification> CallMemoriesAndFilesRequest { get; set; }
        public InteractionRequest<ICallBackNotification> CallAboutTELBEZORequest { get; set; }

        #endregion

        /// <summary>
        /// Runs when the view loads. Base handling comes first, and IsCheckedLocalDB becomes true
        /// before the local data load starts. Because the method is async void, the load handler
        /// returns at the await. IsShowGuide and TranslateViewModel are set only after
        /// InitLocalData completes, and an exception there does not reach the caller.
        /// </summary>
        public override async void LoadedAction()
        {
            base.LoadedAction();
            IsCheckedLocalDB = true;
            var (isInit, hasRecord) = await InitLocalData();
            // Only the second tuple item is kept, recording whether a stored record was found; the
            // first item is not used here.
            hasRemenbered = hasRecord;
            IsShowGuide = CacheService.Current.IsShowGuide;
            TranslateViewModel = new TranslateViewModel();
        }
    }
}
