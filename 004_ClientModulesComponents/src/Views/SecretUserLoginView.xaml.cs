/*
 * Runs a login control that switches between fingerprint and password sign-in and turns the
 * fingerprint helper's status reports into animation and tip text. In the offline on-premises
 * edition, the constructor subscribes to USB plug and unplug events, and Loaded turns fingerprint
 * mode on unless an earlier fingerprint login failed. Changing IsFigureLogin starts or stops
 * collection on LocalHelper.FingerHelper.Figure, which reports progress by writing FingerStatus;
 * each FingerStatus change then drives the drawpath behavior's IsLoading, IsError and IsSuccess
 * flags and calls ShowError or ShowInfo. The toggle button's storyboards fade between the two
 * input grids, and only when a fade completes does IsFigureLogin flip, so collection starts or
 * stops after the animation.
 */
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.Modules.Components.LocalHelper;
using Client.Service.StaticService;
using Lib.Log;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
namespace Client.Modules.Components.Views
{
    /// <summary>
    /// SecretUserLoginView.xaml 的交互逻辑
    /// </summary>
    public partial class SecretUserLoginView : UserControl
    {
        /// <summary>
        /// Captured in UserName_Loaded so the delayed focus action can reach the user-name box.
        /// </summary>
        TextBox tbUser;
        /// <summary>
        /// Holds the Rx subscription to USB device-interface events; it is assigned only in
        /// InitUSBMonitor, so it stays null outside the offline on-premises edition.
        /// </summary>
        private IDisposable MonitorUSB { get; set; }

        ViewModelBase ViewModelBase = new ViewModelBase();
        /// <summary>
        /// The USB watcher is created here, before the control is loaded, and only for the offline
        /// on-premises edition; it is tied to the application's main window.
        /// </summary>
        public SecretUserLoginView()
        {
            InitializeComponent();
            Loaded += SecretUserLoginView_Loaded;
            Unloaded += SecretUserLoginView_Unloaded;
            if (CacheService.Current.IsOffVersion)
            {
                if (CacheService.Current.OffType == OffType.MC_OnPrimise)
                {
                    InitUSBMonitor();
                }
            }
        }

        private void SecretUserLoginView_Unloaded(object sender, RoutedEventArgs e)
        {
            MonitorUSB?.Dispose();
            MonitorUSB = null;
        }

        /// <summary>
        /// Setting IsFigureLogin to true starts collection through its property callback, but a
        /// dependency property callback fires only when the value changes, so loading again while
        /// it is already true starts nothing new.
        /// </summary>
        private void SecretUserLoginView_Loaded(object sender, RoutedEventArgs e)
        {
            if (CacheService.Current.IsOffVersion)
            {
                if (CacheService.Current.OffType == OffType.MC_OnPrimise && MonitorUSB == null)
                {
                    InitUSBMonitor();
                }
                if (CacheService.Current.OffType == OffType.MC_OnPrimise && !CacheService.Current.IsFingerLoginFailed)
                {
                    IsFigureLogin = true;
                }
            }
        }

        #region 设备初始化

        /// <summary>
        /// Selecting everything on focus means typing replaces the old password instead of
        /// appending to it.
        /// </summary>
        private void pass_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as PasswordBox).SelectAll();
        }

        /// <summary>
        /// Restarts the loading animation: if it is already running, it is switched off and given
        /// time to wind down first. During is converted to milliseconds before the cast, so
        /// fractional seconds count; for example, 1.5 waits 1500 ms.
        /// </summary>
        private async void Button_Click(object sender, RoutedEventArgs e)
        {
            if (drawpath.IsLoading)
            {
                drawpath.IsLoading = false;
                await Task.Delay((int)(drawpath.During * 1000));
            }
            drawpath.IsLoading = true;
        }

        /// <summary>
        /// The focus work is delayed and then queued at Loaded priority so it runs after layout;
        /// the caret is then put after any text already in the box.
        /// </summary>
        private void UserName_Loaded(object sender, RoutedEventArgs e)
        {
            tbUser = sender as TextBox;
            PrismAsyncHelper.DelayAction(() =>
            {
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Loaded, new System.Action(() =>
                {
                    Keyboard.Focus(tbUser);
                    tbUser.Focus();
                    tbUser.SelectionStart = tbUser.Text.Length;
                }));

            }, 0.5);
        }

        /// <summary>
        /// Filters the events to arrival and removal-complete only, then throttles them: only the
        /// last event of a burst that has 0.2 s of quiet after it reaches the handler, so the
        /// several notifications from one plug collapse into one. Throttle delivers on a timer
        /// thread, so dependency properties are read and written through RunWithUIDispatcher.
        /// </summary>
        private void InitUSBMonitor()
        {
            var mgr = new UsbMonitor.UsbMonitorManager(Application.Current.MainWindow, true);
            MonitorUSB = Observable.FromEventPattern<UsbMonitor.UsbEventDeviceInterfaceArgs>(mgr, "UsbDeviceInterface")
                .Where(mt => mt.EventArgs.Action == UsbMonitor.UsbDeviceChangeEvent.Arrival || mt.EventArgs.Action == UsbMonitor.UsbDeviceChangeEvent.RemoveComplete)
                .Select(mt => mt)
                .Throttle(TimeSpan.FromSeconds(0.2))
                .Subscribe(async X =>
                {
                    Console.WriteLine(X.EventArgs.Action.ToString());
                    Console.WriteLine(X.EventArgs.Name.ToString());
                    #region 解析

                    // Only names containing "USB#" are parsed. For a name such as
                    // USB#VID_1234&PID_5678#x, the greedy VID match runs to the last '&' and the
                    // splits cut it back to "1234", which becomes "4660". The PID match runs to
                    // the last '#' and is cut back to "5678", which becomes "22136". Both are
                    // compared as decimal strings.
                    string DeviceName = X.EventArgs.Name;
                    string match_vid = "USB#";
                    Boolean HAVE_VID = Regex.IsMatch(DeviceName, match_vid);
                    if (HAVE_VID)
                    {
                        match_vid = @"(?<=\#VID_)(.*)(?=\&)";
                        var VID = Regex.Match(DeviceName, match_vid).Value.Split('&').First().Split('#').First();
                        VID = string.IsNullOrEmpty(VID) ? VID : Convert.ToInt32(VID, 16).ToString();
                        match_vid = @"(?<=\&PID_)(.*)(?=\#)";
                        var PID = Regex.Match(DeviceName, match_vid).Value.Split('#').First().Split('&').First();
                        PID = string.IsNullOrEmpty(PID) ? PID : Convert.ToInt32(PID, 16).ToString();

                        // Any USB arrival restarts collection, not just one matching the helper's
                        // VID and PID. The check after it relies on enum order: statuses ordered
                        // below NotSet are taken to mean the device is not a fingerprint reader,
                        // and they are only logged.
                        if (X.EventArgs.Action == UsbMonitor.UsbDeviceChangeEvent.Arrival)
                        {
                            Console.WriteLine("Start Figure");
                            await LocalHelper.FingerHelper.Figure.StartFingerCollect(status => this.FingerStatus = status, true);
                            this.RunWithUIDispatcher(() =>
                            {
                                if (FingerStatus < LocalHelper.FingerStatus.NotSet)
                                {
                                    Console.WriteLine("Not Finger Device!");
                                    return;
                                }
                                if (FingerStatus >= LocalHelper.FingerStatus.NotSet)
                                {
                                    Console.WriteLine("Get A Finger Device!");
                                }
                            });
                        }
                        // Removal is handled only when the decimal VID and PID both equal the
                        // helper's. The device is released when the helper's device list is empty
                        // or still contains the name for the current device code.
                        if (VID == LocalHelper.FingerHelper.Figure.VID && PID == LocalHelper.FingerHelper.Figure.PID && X.EventArgs.Action == UsbMonitor.UsbDeviceChangeEvent.RemoveComplete)
                        {
                            string s = LocalHelper.FingerHelper.Figure._Device.GetDeviceName(LocalHelper.FingerHelper.Figure._Device.GetDeviceCode());
                            string DeviceList = LocalHelper.FingerHelper.Figure._Device.GetDeviceList();
                            if (string.IsNullOrEmpty(DeviceList) || DeviceList.Contains(s))
                            {
                                Console.WriteLine("Not Finger Device!");
                                LocalHelper.FingerHelper.Figure.DisposedDevice();
                                // Passing through NotSet before InitError makes sure the change
                                // callback fires even if the status was already InitError. NotSet
                                // has no case in the switch, so the first assignment shows
                                // nothing.
                                this.RunWithUIDispatcher(() =>
                                {
                                    FingerStatus = LocalHelper.FingerStatus.NotSet;
                                    FingerStatus = LocalHelper.FingerStatus.InitError;
                                });
                            }
                        }
                    }
                    #endregion
                });
        }

        #endregion

        #region 指纹

        /// <summary>
        /// True means fingerprint mode; ShowError and ShowInfo display nothing while it is false.
        /// </summary>
        public bool IsFigureLogin
        {
            get { return (bool)GetValue(IsFigureLoginProperty); }
            set { SetValue(IsFigureLoginProperty, value); }
        }

        /// <summary>
        /// On true, collection starts and every status it reports is written to FingerStatus; this
        /// path passes false as the second argument, while USB arrival passes true. On false, the
        /// status is set to None first, which hides the tips, and then collection is stopped.
        /// </summary>
        public static readonly DependencyProperty IsFigureLoginProperty =
            DependencyProperty.Register("IsFigureLogin", typeof(bool), typeof(SecretUserLoginView), new PropertyMetadata(false, async (s, e) =>
            {
                if (!(s is SecretUserLoginView view))
                    return;

                if (e.NewValue is bool isp)
                {
                    if (isp)
                    {
                        Console.WriteLine("Start Figure");
                        await LocalHelper.FingerHelper.Figure.StartFingerCollect(status => view.FingerStatus = status, false);
                    }
                    else
                    {
                        Console.WriteLine("End Figure");
                        view.FingerStatus = LocalHelper.FingerStatus.None;
                        await LocalHelper.FingerHelper.Figure.StopFingerCollect();
                    }
                }

            }));

        /// <summary>
        /// Written by the fingerprint helper's status callback and by the USB handler; each new
        /// value is handled by the switch in the change callback.
        /// </summary>
        public LocalHelper.FingerStatus FingerStatus
        {
            get { return (LocalHelper.FingerStatus)GetValue(FingerStatusProperty); }
            set { SetValue(FingerStatusProperty, value); }
        }

        /// <summary>
        /// The callback does nothing outside the offline on-premises edition. Error statuses set
        /// IsError and show an error; progress statuses restart the loading animation with the same
        /// stop, wait, start sequence as Button_Click; GetRetDataSuccessed sets IsSuccess. Values
        /// with no case do nothing. The callback is async, so a newer status can be handled while
        /// an older one is still waiting out its delay.
        /// </summary>
        public static readonly DependencyProperty FingerStatusProperty =
            DependencyProperty.Register("FingerStatus", typeof(LocalHelper.FingerStatus), typeof(SecretUserLoginView), new PropertyMetadata(LocalHelper.FingerStatus.None, async (s, e) =>
            {
                if (CacheService.Current.IsOffVersion)
                {
                    if (CacheService.Current.OffType == OffType.MC_OnPrimise)
                    {
                        if (!(s is SecretUserLoginView view) || e.NewValue == null)
                        {
                            return;
                        }

                        if (e.NewValue is LocalHelper.FingerStatus fp)
                        {
                            var drawpath = view.drawpath;
                            switch (fp)
                            {
                                case LocalHelper.FingerStatus.DriverError:
                                    drawpath.IsError = true;
                                    var msg_DriverError = "请安装指纹设备驱动！";
                                    view.ShowError(msg_DriverError);
                                    // Also shown through RequestViewHelper.Info, because ShowError
                                    // displays nothing when fingerprint mode is off.
                                    RequestViewHelper.Info(msg_DriverError);
                                    break;

                                // Hides the tips directly; this step is not gated on IsFigureLogin
                                // the way ShowError and ShowInfo are.
                                case LocalHelper.FingerStatus.None:
                                    view.tips.Visibility = Visibility.Collapsed;
                                    break;

                                case LocalHelper.FingerStatus.StartInit:
                                    view.ShowInfo(LangHelper.Language.StringView_FingerDeviceInit);
                                    if (drawpath.IsLoading)
                                    {
                                        drawpath.IsLoading = false;
                                        await Task.Delay((int)drawpath.During * 1000);
                                    }
                                    drawpath.IsLoading = true;
                                    break;

                                case LocalHelper.FingerStatus.InitError:
                                    drawpath.IsError = true;
                                    view.ShowError(LangHelper.Language.StringView_FingerDeviceInitFailed);
                                    break;

                                case LocalHelper.FingerStatus.InitSuscessed:
                                    view.ShowInfo(LangHelper.Language.StringView_ReadyToGetFingerData);
                                    if (drawpath.IsLoading)
                                    {
                                        drawpath.IsLoading = false;
                                        await Task.Delay((int)drawpath.During * 1000);
                                    }
                                    drawpath.IsLoading = true;
                                    break;

                                case LocalHelper.FingerStatus.AuthServerFailed:
                                    drawpath.IsError = true;
                                    view.ShowError(LangHelper.Language.StringView_ValidateFingerServerFailed);
                                    break;

                                // A failed login shows the message but does not set IsError;
                                // instead the loading animation is restarted.
                                case LocalHelper.FingerStatus.LoginFailed:
                                    Log.Info("LoginFailed->" + LangHelper.Language.StringView_FingerLoginFailed, null);
                                    view.ShowError(LangHelper.Language.StringView_FingerLoginFailed);

                                    if (drawpath.IsLoading)
                                    {
                                        drawpath.IsLoading = false;
                                        await Task.Delay((int)drawpath.During * 1000);
                                    }
                                    drawpath.IsLoading = true;
                                    break;

                                case LocalHelper.FingerStatus.ValidateFailed:
                                    drawpath.IsError = true;
                                    Log.Info("ValidateFailed->" + "认证服务异常！", null);
                                    var msg_ValidateFailed = "认证服务异常！";

                                    view.ShowError(msg_ValidateFailed);
                                    break;

                                case LocalHelper.FingerStatus.GetRetDataFailed:
                                    drawpath.IsError = true;
                                    Log.Info("GetRetDataFailed", null);
                                    var msg_GetRetDataFailed = "GetRetDataFailed";

                                    view.ShowError(msg_GetRetDataFailed);
                                    break;

                                case LocalHelper.FingerStatus.GetDataFromVerifyFailed:
                                    drawpath.IsError = true;
                                    Log.Info("GetDataFromVerifyFailed->" + LangHelper.Language.StringView_FingerGetDataFailed, null);
                                    var msg_GetDataFromVerifyFailed = LangHelper.Language.StringView_FingerGetDataFailed;

                                    view.ShowError(msg_GetDataFromVerifyFailed);
                                    break;

                                case LocalHelper.FingerStatus.FPVerifyFailed:
                                    drawpath.IsError = true;
                                    Log.Info("FPVerifyFailed", null);
                                    var msg_FPVerifyFailed = "FPVerifyFailed";

                                    view.ShowError(msg_FPVerifyFailed);
                                    break;
                                case LocalHelper.FingerStatus.SetCtrlTypeExFailed:
                                    drawpath.IsError = true;
                                    Log.Info("SetCtrlTypeExFailed", null);
                                    var msg_SetCtrlTypeExFailed = "SetCtrlTypeExFailed";

                                    view.ShowError(msg_SetCtrlTypeExFailed);
                                    break;
                                case LocalHelper.FingerStatus.SetAgentInfoExFailed:
                                    drawpath.IsError = true;
                                    Log.Info("Set AgentInfoEx Failed!", null);
                                    var msg_SetAgentInfoExFailed = "Set AgentInfoEx Failed!";

                                    view.ShowError(msg_SetAgentInfoExFailed);
                                    break;
                                case LocalHelper.FingerStatus.ShowPopupWindowExFailed:
                                    drawpath.IsError = true;
                                    Log.Info("ShowPopupWindowExFailed", null);

                                    var msg_ShowPopupWindowExFailed = "ShowPopupWindowExFailed";

                                    view.ShowError(msg_ShowPopupWindowExFailed);
                                    break;
                                case LocalHelper.FingerStatus.GetVerDataExFailed:
                                    drawpath.IsError = true;
                                    Log.Info("GetVerDataExFailed->" + LangHelper.Language.StringView_FingerGetDataFailed, null);

                                    var msg_GetVerDataExFailed = LangHelper.Language.StringView_FingerGetDataFailed;

                                    view.ShowError(msg_GetVerDataExFailed);
                                    break;
                                case LocalHelper.FingerStatus.GetAgentInfoFailed:
                                    drawpath.IsError = true;
                                    Log.Info("Get AgentInfo Failed!" + "-> " + "认证服务返回客户数据失败！", null);
                                    var msg_GetAgentInfoFailed = "认证服务返回客户数据失败！";

                                    view.ShowError(msg_GetAgentInfoFailed);
                                    break;

                                case LocalHelper.FingerStatus.ValidateFingerStart:
                                    Log.Info(LangHelper.Language.StringView_ToValidateFingerData, null);
                                    view.ShowInfo(LangHelper.Language.StringView_ToValidateFingerData);

                                    if (drawpath.IsLoading)
                                    {
                                        drawpath.IsLoading = false;
                                        await Task.Delay((int)drawpath.During * 1000);
                                    }
                                    drawpath.IsLoading = true;
                                    break;

                                case LocalHelper.FingerStatus.GetRetDataSuccessed:
                                    drawpath.IsSuccess = true;
                                    Log.Info("即将进行指纹登录...", null);
                                    view.ShowInfo("即将进行指纹登录...");
                                    break;
                            }
                        }
                    }
                }
            }));

        /// <summary>
        /// Shows only one tip at a time: the success text is hidden whenever an error is shown.
        /// </summary>
        public void ShowError(string msg)
        {
            if (this.IsFigureLogin)
            {
                tips.Visibility = Visibility.Visible;
                errortext.Visibility = Visibility.Visible;
                successedtext.Visibility = Visibility.Collapsed;
                errortext.Text = msg;
            }
        }

        /// <summary>
        /// Mirror of ShowError: shows the success text and hides the error text, only in
        /// fingerprint mode.
        /// </summary>
        public void ShowInfo(string msg)
        {
            if (this.IsFigureLogin)
            {
                tips.Visibility = Visibility.Visible;
                errortext.Visibility = Visibility.Collapsed;
                successedtext.Visibility = Visibility.Visible;
                successedtext.Text = msg;
            }
        }

        #endregion

        /// <summary>
        /// Runs when the 0.3 s fade to the password grid ends, so fingerprint collection stops only
        /// after the animation; focus and the caret go back to the end of the user name.
        /// </summary>
        private void ToTextPassComplete(object sender, EventArgs e)
        {
            IsFigureLogin = false;
            UserName.Focus();
            UserName.SelectionStart = UserName.Text.Length;
        }

        /// <summary>
        /// Runs when the fade back to the fingerprint grid ends, and restarts collection through
        /// the IsFigureLogin callback.
        /// </summary>
        private void ToFigurePassComplete(object sender, EventArgs e)
        {
            IsFigureLogin = true;
            UserName.Focus();
            UserName.SelectionStart = UserName.Text.Length;
        }

        public bool IsFugrueLogining
        {
            get { return (bool)GetValue(IsFugrueLoginingProperty); }
            set { SetValue(IsFugrueLoginingProperty, value); }
        }

        /// <summary>
        /// Registered with a default of false and no change callback, so setting it causes no
        /// action in this class.
        /// </summary>
        public static readonly DependencyProperty IsFugrueLoginingProperty =
            DependencyProperty.Register("IsFugrueLogining", typeof(bool), typeof(SecretUserLoginView), new PropertyMetadata(false));

        /// <summary>
        /// Clears any fingerprint tip at once, before the fade to the password grid has finished.
        /// </summary>
        private void tg_Checked(object sender, RoutedEventArgs e)
        {
            tips.Visibility = Visibility.Collapsed;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            LocalHelper.FingerHelper.Figure.Feature = "12312312334";
            
        }
    }
}
