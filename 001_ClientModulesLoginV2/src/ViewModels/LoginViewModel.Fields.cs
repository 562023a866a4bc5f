/*
 * LoginViewModel's state and start: the fields behind its properties, the message handlers that
 * InitMessageActions fills, the popups it asks its view for (interaction requests), and the
 * constructor that sets it all up. The other parts (LoginViewModel.cs, .2 to .10) hold the login
 * flows, the menus and the properties.
 */
using Client.Basic;
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.Controls.ViewModel;
using Client.MapModels;
using Client.Modules.Components.LocalHelper;
using Client.Service.LocalService;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Core.ClientService.DataContract;
using Prism.Interactivity.InteractionRequest;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Client.Modules.LoginV2.ViewModels
{
    public partial class LoginViewModel : ViewModelBase
    {
        public LoginViewModel()
        {
            EnsureNotification = new InteractionRequest<EnsureNotification>();
            ConfirmRequest = new InteractionRequest<MessageNotification>();
            CallThemeColorSettingsRequest = new InteractionRequest<ICallBackNotification>();
            TestRequest = new InteractionRequest<ICallBackNotification>();
            CallFirstMemoryRequest = new InteractionRequest<ICallBackNotification>();
            CallSelectLangRequest = new InteractionRequest<ICallBackNotification>();
            CallSelectTransTypeRequest = new InteractionRequest<ICallBackNotification>();
            CallMemoryFileRequest = new InteractionRequest<ICallBackNotification>();
            CallSettingRequest = new InteractionRequest<ICallBackNotification>();
            CallModifyPasswordRequest = new InteractionRequest<ICallBackNotification>();
            CallChatAddressPasswordRequest = new InteractionRequest<ICallBackNotification>();
            CallMemoriesAndFilesRequest = new InteractionRequest<ICallBackNotification>();
            CallAboutTELBEZORequest = new InteractionRequest<ICallBackNotification>();
            InitVars();
            InitCommand();
            InitEventAggs();
            // the type of the file a translation came out with (HandleTransFileType)
            MessageReceiver.MessageReceive(this, "UpdateFileType", arg => HandleTransFileType(arg));
        }

        /// <summary>The user's local state (configurations, menus, local events).</summary>
        public LocalClientService LocalClientService = new LocalClientService();

        private CacheService Cacher => CacheService.Current;

        public InteractionRequest<EnsureNotification> EnsureNotification { get; set; }
        public InteractionRequest<MessageNotification> ConfirmRequest { get; set; }

        #region message handlers (InitMessageActions)
        private Action<dynamic> ShowTipsInfoAction;
        private Action<dynamic> ShowMessageInfoAction;
        private Action<dynamic> ShowEnsureMessageInfo;
        private Action<dynamic> ConfirmMessageInfoAction;
        private Action<dynamic> CloseFirstMemoryAction;
        private Action<dynamic> ToFailedLoginAction;
        private Action<dynamic> UpdateTranslateStatusAction;
        private Action<dynamic> UpdateTranslateFileTypeAction;
        private Action<dynamic> UpdateTranslatePercentAction;
        private Action<dynamic> UpdateTranslateFileNameAction;
        private Action<dynamic> ShowLocalEvents;
        private Action<dynamic> ShowSettingAction;
        private Action<dynamic> ShowAboutTELBEZOAction;
        private Action<dynamic> ShowModifyPasswordAction;
        private Action<dynamic> ShowChatAddressAction;
        private Action<dynamic> ShowMemoriesAndFilesAction;
        private Action<dynamic> ShowSetLangAction;
        private Action<dynamic> UpdateFlagsAction;
        private Action<dynamic> SetThemeAction;
        private Action<dynamic> SetThemeColorAction;
        private Action<dynamic> SetEnableAniAction;
        private Action<dynamic> ShowAddMemoryAction;
        #endregion

        #region login state
        /// <summary>A login is under way.</summary>
        private bool islogining;
        public bool IsLoginFailed { get; set; }
        /// <summary>The user name last typed (lower case).</summary>
        private string LastUserName;
        /// <summary>The connection came back and the user signs in again: the view stays as it is.</summary>
        private bool ReConnected;
        /// <summary>Set when the logged-in view came in; the view places the ball once, then sets it.</summary>
        public bool IsLogin { get; set; }
        /// <summary>The ball's menu shows while the mouse is over the ball.</summary>
        public bool IsEnableOverMenu { get; set; }
        public bool IsLocalEventsExisted { get; set; }
        /// <summary>Let the end of the start logo, of the form's left and of its right (after the login) go on once.</summary>
        public bool canEndCommand = true;
        public bool canLeftEndCommand = true;
        public bool canRightEndCommand;
        #endregion

        #region fields of the properties
        private bool _IsAddFirstMemory;
        private ICommand _endCommand;
        private ICommand _LeftEndCommand;
        private ICommand _RightEndCommand;
        private ICommand _DeleteLocalRecordCommand;
        private bool _isToggleMenu;
        private bool _isCorner;
        private bool _IsShowGuide;
        private bool _IsMenuDragStart;
        private bool _IsMenuDragging;
        private bool _IsMenuDragged;
        private bool _IsOverOnMenu;
        private bool _IsShowMenu;
        private bool _IsExpandLeft;
        private bool _IsOffClickFromLR;
        private bool _IsExpandRight;
        private bool _showMenuOuter;
        private bool _ToPreLogin;
        private bool _IsStartLogoEnd;
        private bool _isHasFile;
        private bool _isExpandLang;
        private ObservableCollection<DemoModel> _FileDemoModels;
        private ObservableCollection<UIModel> _logoUIModels;
        private UIModel _RightGridModel;
        private UIModel _LeftGridModel;
        private UIModel _TopGridModel;
        private UIModel _UITransModel;
        private UIModel _LoginInputModel;
        private string _CulName;
        private UIModel _SplitFileModel;
        private UIModel _MenuModel;
        private UIModel _StartLogoModel;
        private UIModel _NotifyModel;
        private RotateDirection _Direction;
        private object _ShowViewDataContext;
        private string _ShowViewKey;
        private bool _IsHandleUserNameChangedCommand;
        private bool _IsNotConnecting;
        private bool _IsUpdateConnecting;
        private bool _IsClientConnecting;
        private bool _IsNormalAniStart;
        private bool _IsNormalStartShow;
        private TranslateViewModel _TranslateViewModel;
        private FingerStatus _FingerStatus;
        private UserInfoVModel userInfoVModel;
        private bool _ShowSplitTranslatedInfo;
        private string _SplitTranslatedFileName;
        private UserConfigVModel userConfig;
        private string _SecretUserName;
        private string _SecretPassword;
        private bool _IsFigureLogin;
        private bool _IsHandleLocalFinger;
        private string _backImagePath;
        private string _LoginLogo;
        private string _MainLogo;
        private string _NotifyName;
        private ObservableCollection<MenuInfoVModel> _menus;
        private bool _IsCheckLocalDB;
        private bool _OpenCapsLock;
        private bool _isSplit;
        private double _batchpercent;
        private int _batchindex;
        private LocalTransModel _CurrentBatchFile;
        private ObservableCollection<LocalTransModel> _CurrentBatchFiles;
        private ObservableCollection<MenuInfoVModel> _NotifyMenus;
        private CountryRegion _CountryRegion;
        private ObservableCollection<FlagInfoVModel> _FlagLists;
        private FlagInfoVModel _leftFlag;
        private FlagInfoVModel _rightFlag;
        private bool isAutoLogin;
        private ObservableCollection<LocalEventModel> loginusers;
        #endregion

        /// <summary>
        /// The checks of a login's answer before the user goes on: a password that must be reset or
        /// has expired leads to the reset (refusing it ends the program), one that expires soon is
        /// told; an offline edition locks after the server's idle minutes. False: the login stops.
        /// </summary>
        private Task<bool> HandleOFFWH(ClientLoginResult loginret)
        {
            var ret = loginret != null;
            if (ret && !IsFigureLogin)
            {
                ret = loginret.IsResetPassword
                    ? ExpiredPassword(ret, LangHelper.Language.StringView_ResetPasswordTips)
                    : HandleValidDay(ret, loginret.PwdValidDay, loginret.RemindModifyPwd);
            }
            if (ret && CacheService.Current.IsOffVersion && loginret.AutoOfflineInterval.HasValue)
            {
                Client.Base.ModelBase.LockHelper.LockInfo.LockTimeinMinutes = loginret.AutoOfflineInterval.Value;
            }
            return Task.FromResult(ret);
        }

        /// <summary>The connection came back: the user who was signed in signs in again.</summary>
        private async Task aat()
        {
            await ReLogin();
            if (CacheService.Current.ViewProcess != CurrentViewProcess.HomeView)
            {
                ReConnected = false;
                return;
            }
            if (IsFigureLogin)
                MessageBase.Notify(MessageConst.LoginByFingerAsync);
            else
                LoginAction();
        }

        /// <summary>
        /// The ball during a translation shows its percent (TranslatePercent); when it ends the ball
        /// turns back into the menu, showing the translated file (hasFile) that a click opens.
        /// </summary>
        private void SetPivotStyle(bool isPercent, bool hasFile = false)
        {
            if (isPercent)
                return;
            IsHasFile = hasFile;
            MenuModel = new UILogedMenuModel { FileType = hasFile ? TransFileType : null };
        }
    }
}
