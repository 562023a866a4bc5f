/*
 * Code-behind for a floating window built around a logo element. The logo can be dragged, docked
 * to a screen edge and snapped to corners, and files dropped on it are sent for translation.
 * Login_Loaded subscribes to named LoginViewModel messages and to throttled PropertyChanged
 * streams, and those handlers drive the layout, corner and guide routines further down. Layout
 * measures startlogogrid_Outer against marker elements (leftline, rightline, topline, bottomline,
 * bigTL, bigTR, bigBL, bigBR) with TranslatePoint and picks an animation from the offsets. The
 * storyboards' completion handlers update LoginViewModel.IsCorner, CacheService.Current.UIEdgeType
 * and the MDX/MDY snapshot. Dropped files pass through HandleDropFiles, which validates and counts
 * them and publishes StartTranslate or StartBatchTranslate.
 */
using System;
using System.IO;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using Prism.Interactivity.InteractionRequest;
using System.Windows.Media.Animation;
using System.Threading.Tasks;
using System.Reactive;
using System.Windows.Input;
using System.Linq;
using Client.Common.Base;
using Microsoft.Expression.Interactivity.Layout;
using MessageBox = System.Windows.MessageBox;
using UserControl = System.Windows.Controls.UserControl;
using Client.Service.StaticService;
using Client.Common.ViewModel;
using Client.Modules.LoginV2.Behaviors;
using Core.ClientService.DataContract;
using Client.Service.WcfService;
using Core.Model;
using Client.Modules.Components.ViewModels;
using static Client.Common.Base.MessageReceiver;
using Client.Controls.Base;
using Client.Controls.AnimationHelper;
using Client.EntityModels.Login;
using DragEventArgs = System.Windows.DragEventArgs;
using Client.Basic;
using Client.Modules.Components.Views;
using System.Collections.Generic;
using Client.Controls.Themes;
using Client.EntityModels.Enums;
using Client.Modules.LoginV2.ViewModels;
using Client.Common.Transition;
using Client.Base.ModelBase;
using Client.MapModels;
using Lib.Log;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// Login.xaml 的交互逻辑
    /// </summary>
    public partial class Login : UserControl
    {
        public List<StyleToColor> Themes { get; set; }

        /// <summary>
        /// All wiring waits for Loaded, because the hosting Window and the LoginViewModel data
        /// context are only reachable once the control is in a window.
        /// </summary>
        public Login()
        {
            InitializeComponent();
            Loaded += Login_Loaded;
        }

        /// <summary>
        /// Attached to the host window's IsVisibleChanged in Login_Loaded; it only logs the new
        /// visibility value.
        /// </summary>
        private void Login_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Log.Info("Login_IsVisibleChanged->"+e.NewValue.ToString(),null);
        }

        /// <summary>
        /// Plays the ShowTips storyboard from this control's resources; it is called directly and
        /// also from the ShowCTRLC message. If the resource is missing or is not a Storyboard, the
        /// cast yields null and Begin throws.
        /// </summary>
        public void ShowCTRLC()
        {
            Storyboard storyboard = (Resources["ShowTips"] as Storyboard);
            storyboard.Begin();
        }

        /// <summary>
        /// Taskbar side, read once in Login_Loaded; each edge handler refuses to dock the logo on
        /// the side the taskbar occupies and clears IsCorner instead.
        /// </summary>
        private TaskBarLocation TaskBarLocation;

        /// <summary>
        /// Taken from DataContext in Login_Loaded; every handler below assumes it is a
        /// LoginViewModel and not null.
        /// </summary>
        private LoginViewModel ViewModel;

        /// <summary>
        /// Element returned by HandleFirstGuide for the saved start location; CaculateMove moves
        /// the guide arrow and a demo file toward it.
        /// </summary>
        private FrameworkElement target;

        /// <summary>
        /// MDX and MDY hold MDLogo's coordinates at the end of the last return-to-normal animation;
        /// ToNormalLayOut and HandleExpandLang compare them with the live values to tell whether
        /// the logo has moved since.
        /// </summary>
        private double MDX;

        private double MDY;

        /// <summary>
        /// Source file and output folder of the last single-file translation, written by
        /// HandleTrans just before the StartTranslate message is published.
        /// </summary>
        private string SourcePath;

        private string TargetPath;

        /// <summary>
        /// Set by HideDemoGuide and read only at the end of a guide cycle in CaculateMove, so a
        /// running cycle always finishes before the loop stops and the demo grids are emptied.
        /// </summary>
        private bool stopRepeatGiude;

        /// <summary>
        /// True from a file drop until the deferred HandleDropFiles returns; the UpdateLockStatus
        /// handler counts it as a busy state and keeps the app unlocked meanwhile.
        /// </summary>
        private bool isStartDrop;

        /// <summary>
        /// Becomes true after the first complete guide cycle; maskGuide_MouseDown ignores clicks on
        /// the mask until then.
        /// </summary>
        private bool hasRepeatOneGuide;

        /// <summary>
        /// Registers every message handler and reactive subscription once the control sits in a
        /// window. Nothing here unsubscribes, so the handlers stay attached to the view model and
        /// to CacheService.Current.
        /// </summary>
        private void Login_Loaded(object sender, RoutedEventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            // Window.GetWindow returns null for a control without a host window; this call and the
            // later GetWindow calls all expect one to exist.
            Window windows = Window.GetWindow(this);
            windows.IsVisibleChanged += Login_IsVisibleChanged;

            // The drag-tracking flags start cleared each time Loaded runs.
            fromCorner = fromDrag = preDragged = false;

            TaskBarLocation = TaskBarHelper.GetTaskBarLocation();

            ViewModel = DataContext as LoginViewModel;

            // SetMainWindowFront pins the host window on top and activates it; SetMainWindowBack
            // below only removes the pin and does not move focus.
            MessageReceive(ViewModel, "SetMainWindowFront", (Arg) =>
            {
                var wd = Window.GetWindow(this);
                wd.Topmost = true;
                wd.Activate();
            });

            MessageReceive(ViewModel, "SetMainWindowBack", (Arg) =>
            {
                var wd = Window.GetWindow(this);
                wd.Topmost = false;
            });

            MessageReceive(ViewModel, "HandleFirstGuide", (Arg) =>
            {
            });

            // The pair (IsExpandRight, IsExpandLeft) is sampled on each change to either flag.
            // Throttle waits for 0.2 s of quiet, so a burst of toggles yields one value, and
            // DistinctUntilChanged drops a pair equal to the last one emitted. For example, if
            // IsExpandLeft goes true and back to false within 0.1 s, only (false,false) can come
            // through, and nothing at all if that was already the previous pair. ObserveOn moves
            // the work to the UI dispatcher because it touches elements.
            Observable.FromEventPattern<PropertyChangedEventArgs>(ViewModel, "PropertyChanged")
                             .Where(pattern => pattern.EventArgs.PropertyName == "IsExpandRight" || pattern.EventArgs.PropertyName == "IsExpandLeft")
                             .Select(pattern => (ViewModel.IsExpandRight, ViewModel.IsExpandLeft))
                             .Throttle(TimeSpan.FromSeconds(0.2))
                             .DistinctUntilChanged()
                             .ObserveOn(Application.Current.Dispatcher).Subscribe(t =>
                             {
                                 // Panels are animated first; HandleExpandLang then decides
                                 // whether the logo has to move to make room for the expanded
                                 // side.
                                 MakeExpand();
                                 HandleExpandLang(t);
                             });

            // Same pattern with a 0.3 s quiet period for hovering over the menu, so a quick pass
            // that ends in the starting state produces no call to HandledOverOnMenu.
            Observable.FromEventPattern<PropertyChangedEventArgs>(ViewModel, "PropertyChanged")
                .Where(pattern => pattern.EventArgs.PropertyName == "IsOverOnMenu")
                .Select(pattern => ViewModel.IsOverOnMenu)
                .Throttle(TimeSpan.FromSeconds(0.3)).DistinctUntilChanged().ObserveOn(Application.Current.Dispatcher).Subscribe(t =>
            {
                HandledOverOnMenu(t);
            });


            // Decides whether the app is locked; it acts only for an unlimited off-version whose
            // lock timeout is above zero minutes.
            MessageReceive(ViewModel, "UpdateLockStatus", (Arg) =>
            {

                if (CacheService.Current.IsOffVersion && CacheService.Current.OffType == OffType.Unlimited && Client.Base.ModelBase.LockHelper.LockInfo.LockTimeinMinutes > 0d)
                {
                    // Any busy state forces the lock off and skips the window scan: translating,
                    // batch translating, the logo docked at an edge, a drop in progress or the
                    // select-files window shown.
                    if (CacheService.Current.IsTranslating || CacheService.Current.IsBatchTranslate || ViewModel.IsCorner || isStartDrop || CacheService.Current.IsSinmpleWindowsSelectFilesWindowShow)
                    {
                        if (Client.Base.ModelBase.LockHelper.LockInfo.IsLockApp)
                        {
                            Client.Base.ModelBase.LockHelper.LockInfo.IsLockApp = false;
                            Log.Info("UpdateLockStatus-> IsTranslating N->" + Client.Base.ModelBase.LockHelper.LockInfo.IsLockApp.ToString(), null);
                        }
                        return;
                    }
                    Type mainType = System.Windows.Application.Current.MainWindow.GetType();
                    Type mftype = typeof(MemoriesAndFiles);
                    Type localtype = typeof(LocalEventsView);
                    // Adorner windows are excluded by the last dotted segment of their type name.
                    // result is true when any window other than the main window, MemoriesAndFiles
                    // and LocalEventsView is open, and the app is locked only when none is. For
                    // example, with only the main window open, IsLockApp becomes true.
                    var allWindows = System.Windows.Application.Current.Windows.OfType<Window>().ToList()
                        .Where(x => x.GetType().ToString().Split('.').Last() != "AdornerWindow").ToList();
                    var result = allWindows.Any(x => x.GetType() != mainType && x.GetType() != mftype && x.GetType() != localtype);
                    // The flag is written, logged and the main window raised only when the outcome
                    // differs from the current state, so repeated messages with the same outcome
                    // have no effect.
                    if (Client.Base.ModelBase.LockHelper.LockInfo.IsLockApp != !result)
                    {
                        Client.Base.ModelBase.LockHelper.LockInfo.IsLockApp = !result;
                        Log.Info("UpdateLockStatus->" + Client.Base.ModelBase.LockHelper.LockInfo.IsLockApp.ToString(), null);
                        if (!System.Windows.Application.Current.MainWindow.Topmost)
                        {
                            System.Windows.Application.Current.MainWindow.Topmost = true;
                        }
                        System.Windows.Application.Current.MainWindow.Activate();
                    }
                }
            });

            MessageReceive(ViewModel, "ShowCTRLC", (Arg) =>
            {
                ShowCTRLC();
            });

            // Restarts the looping storyboards through AnimationHelper; HandleAniEnable publishes
            // this message after changing the animation timing.
            MessageReceive(ViewModel, "HandleRepeatAni", (Arg) =>
            {
                AnimationHelper.HandleForeverStoryBoard(this);
            });

            // A file translation started elsewhere takes the logo out of its edge layout; IsCorner
            // itself is cleared later by ToNormal_Completed when the move ends.
            MessageReceive(ViewModel, "StartFromFilesTranslate", (arg) =>
            {
                if (ViewModel.IsCorner)
                {
                    ToNormalLayOut();
                }
            });

            // Opens or focuses the MemoriesAndFiles window, and only after login. The argument is
            // either a bool string, which keeps the current CacheService.Current.ShowMainType, or
            // the name of a ShowMainType value, which replaces it. So "True" leaves the type
            // alone, while a valid enum name switches it before the window is shown.
            MessageReceive(ViewModel, "ShowMemoriesAndFiles", async (Arg) =>
            {
                //如果没有登录开始吸边翻译文件等会弹出错误的窗口所以不能发消息
                if (CacheService.Current.ViewProcess != CurrentViewProcess.Logined)
                {
                    return;
                }
                // The host window may have been hidden by ShowOrHideFloatWindow or Updating, so it
                // is shown again first.
                if (!Window.GetWindow(this).IsVisible)
                {
                    Log.Info("ShowMemoriesAndFiles->Show!",null);
                    Window.GetWindow(this).Show();
                }

                var ret = Arg.ToString();

                if (!bool.TryParse(ret, out bool finired))
                {
                    CacheService.Current.ShowMainType = UserConfigurationExtession.ToEnum<ShowMainType>(ret);
                }

                //得到现在的Windows

                if (System.Windows.Application.Current.Windows.Cast<System.Windows.Window>().Any(Win => Win.GetType() == typeof(MemoriesAndFiles)))
                {
                    // An existing window is reused. A minimized one is restored to Normal, a
                    // collapsed one is made visible, and otherwise it is activated; its view model
                    // is then told which main type to display.
                    Log.Info("ShowMemoriesAndFiles->Find!", null);
                    System.Windows.Window mf = System.Windows.Application.Current.Windows.Cast<System.Windows.Window>().First(Win => Win.GetType() == typeof(MemoriesAndFiles));
                    if (mf.WindowState == WindowState.Minimized)
                    {
                        mf.WindowState = WindowState.Normal;
                        if (mf.Visibility == Visibility.Collapsed)
                        {
                            mf.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            mf.Activate();
                        }
                        Log.Info("ShowMemoriesAndFiles->MIN->NORMAL!", null);
                    }
                    else
                    {
                        if (mf.Visibility == Visibility.Collapsed)
                        {
                            mf.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            mf.Activate();
                        }
                        Log.Info("ShowMemoriesAndFiles->NORMAL->NORMAL!", null);
                    }

                    if (mf is MemoriesAndFiles)
                    {
                        if (mf.DataContext is MemoriesAndFilesViewModel vm)
                        {
                            // Awaited so the view switch completes inside this handler; this step
                            // is taken only for a reused window.
                            await vm.ChangeMainTypeToView(CacheService.Current.ShowMainType, true);
                        }
                    }

                }
                else
                {
                    // Otherwise a new window is created and centred. Its Closed handler detaches
                    // both local handlers, so the closed window keeps no subscription to these
                    // local functions.
                    MemoriesAndFiles memoriesAndFiles = new MemoriesAndFiles();

                    memoriesAndFiles.Loaded += MemoriesAndFilesLoaded;

                    void MemoriesAndFilesLoaded(object loadedSender, RoutedEventArgs loadedArgs)
                    {
                    }

                    void MemoriesAndFilesClosed(object closedSender, EventArgs closedArgs)
                    {
                        memoriesAndFiles.Loaded -= MemoriesAndFilesLoaded;
                        memoriesAndFiles.Closed -= MemoriesAndFilesClosed;
                    }

                    memoriesAndFiles.Closed += MemoriesAndFilesClosed;
                    memoriesAndFiles.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    memoriesAndFiles.ShowInTaskbar = true;
                    memoriesAndFiles.Show();

                }
            });

            // Flips the menu state unconditionally, unlike HandleToggleMenuClick, which also
            // weighs dragging and hover.
            MessageReceive(ViewModel, "UpdateToggleMenu", (Arg) =>
            {
                ViewModel.IsToggleMenu = !ViewModel.IsToggleMenu;
            });

            // Requests a restart through Windows Forms, logs, then ends the current process with
            // exit code -1.
            MessageReceive(ViewModel, "Restart", (Arg) =>
            {
                System.Windows.Forms.Application.Restart();
                Log.Info("ViewModel.MessageReceiveRestart!->Exit!", null);
                System.Environment.Exit(-1);
            });

            // The argument must be a bool string, because bool.Parse throws on anything else.
            // Showing or hiding the window also takes a docked logo off its edge: IsCorner and the
            // edge type are cleared and the normal layout is restored.
            MessageReceive(ViewModel, "ShowOrHideFloatWindow", (Arg) =>
            {
                var wind = Window.GetWindow(this);
                var ret = bool.Parse(Arg.ToString());
                Log.Info($"ShowOrHideFloatWindow->{ret}", null);
                if (wind != null)
                {
                    wind.Visibility = ret ? Visibility.Visible : Visibility.Collapsed;
                }
                if (ViewModel.IsCorner)
                {
                    ViewModel.IsCorner = false;
                    CacheService.Current.UIEdgeType = EdgeType.None;
                    ToNormalLayOut();
                }
            });

            // While an update runs, the host window is set to Hidden rather than Collapsed.
            MessageReceive(ViewModel, "Updating", (Arg) =>
            {
                var wind = Window.GetWindow(this);
                if (wind != null)
                {
                    wind.Visibility = Visibility.Hidden;
                }
            });

            MessageReceive(ViewModel, "ShowOrHideSmallNotify", HandleShowOrHideSmallNotify);

            // Closing is cancelled whenever the view model does not allow exit; see Login_Closing.
            Window.GetWindow(this).Closing += Login_Closing;
            Log.Info("Loaded OK!", null);

            MessageReceive(ViewModel, "ToHandleTrans", (Arg) =>
            {
            });
            // Repositions the batch list each time translation starts. Throttle(0) still routes
            // the value through the scheduler, and DistinctUntilChanged ignores a repeated true.
            Observable.FromEventPattern<PropertyChangedEventArgs>(CacheService.Current, "PropertyChanged")
                .Where(pattern => pattern.EventArgs.PropertyName == "IsTranslating")
                .Select(pattern => CacheService.Current.IsTranslating)
                .Throttle(TimeSpan.FromSeconds(0)).DistinctUntilChanged().ObserveOn(Application.Current.Dispatcher).Subscribe(t =>
            {
                if (t)
                {
                    this.AdjustBatchListLocationBehavior.InvokeAction?.Invoke();
                }

            });
            // Turns off hit testing for the whole control, so mouse input no longer reaches any
            // element inside it.
            MessageReceive(ViewModel, "TELBEZOLocked", (Arg) =>
            {
                this.IsHitTestVisible = false;
            });
        }

        /// <summary>
        /// Publishes false to the ShowOrHideSmallNotify message that Login_Loaded routes to
        /// HandleShowOrHideSmallNotify.
        /// </summary>
        public void CloseNotify()
        {
            MessageBase.NotifyObject("ShowOrHideSmallNotify", false);
        }

        /// <summary>
        /// Runs after the 0.3 s hover throttle. Entering the menu restores the normal layout. A
        /// docked logo first clears its edge type, or, while translating, announces None through
        /// UpdateCornerStatus instead. Leaving the menu while undocked arms fromOverChanged, so the
        /// next click in HandleToggleMenuClick takes its menu state from IsShowMenu.
        /// </summary>
        private void HandledOverOnMenu(bool t)
        {
            if (t)
            {
                if (ViewModel.IsCorner)
                {
                    if (!ViewModel.IsTranslating)
                    {
                        CacheService.Current.UIEdgeType = EdgeType.None;
                    }
                    else
                    {
                        MessageBase.Notify("UpdateCornerStatus", "None");
                    }
                }
                ToNormalLayOut();
            }
            else
            {
                if (!ViewModel.IsCorner)
                {
                    fromOverChanged = true;
                }
            }
        }

        /// <summary>
        /// t is (IsExpandRight, IsExpandLeft). If the logo has not moved since the last normal
        /// layout and is docked, the regular layout runs instead. Otherwise, expanding to the right
        /// moves the logo only when its X offset from rightline is in (-459, -240]. Expanding to
        /// the left moves it only when its X offset from leftline is in [0, 219). For example, an X
        /// of -300 against rightline triggers ToNormalRight2 after 0.1 s, while -200 does nothing.
        /// </summary>
        private void HandleExpandLang((bool, bool) t)
        {
            if (MDX == MDLogo.X && MDY == MDLogo.Y && ViewModel.IsCorner)
            {
                HandleLayout();
                return;
            }

            if (t.Item1)
            {
                var mypostion = startlogogrid_Outer.TranslatePoint(new Point(0, 0), rightline);
                if (mypostion.X <= -240 && mypostion.X > -459)
                {
                    PrismAsyncHelper.DelayAction(new Action(() =>
                    {
                        ToNormalRight2();
                    }), 0.1);
                }
            }
            else
            {
                if (t.Item2)
                {
                    var mypostion = startlogogrid_Outer.TranslatePoint(new Point(0, 0), leftline);
                    if (mypostion.X < 219 && mypostion.X >= 0)
                    {
                        PrismAsyncHelper.DelayAction(new Action(() =>
                        {
                            ToNormalLeft2();
                        }), 0.1);
                    }
                }
            }


        }

        /// <summary>
        /// Cancels the window close whenever CanExitAction returns false.
        /// </summary>
        void Login_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = !ViewModel.CanExitAction();
        }

        private bool preDragged { get; set; }

        /// <summary>
        /// Keeps the logo centred on the login grid while the grid is dragged. For a 400-wide grid
        /// at MDLogin.X 200, a 150-wide logo and translate.X 0, MDLogo.X becomes 200 + (400 - 150)
        /// / 2 = 325.
        /// </summary>
        private void MDLogin_Dragging(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MDLogo.X = MDLogin.X + (loginGrid.ActualWidth - startlogogrid_Outer.ActualWidth) / 2 + translate.X;
            MDLogo.Y = MDLogin.Y + (loginGrid.ActualHeight - startlogogrid_Outer.ActualHeight) / 2 + translate.Y;
        }

        private bool fromCorner { get; set; }

        private bool fromDrag { get; set; }

        /// <summary>
        /// Starts true, so the first click after load takes the hover-armed branch of
        /// HandleToggleMenuClick; that branch clears it and HandledOverOnMenu sets it again.
        /// </summary>
        private bool fromOverChanged = true;

        /// <summary>
        /// IsMenuDragging is cleared here and set only in MDLogo_Dragging. A press without movement
        /// therefore still reads false at DragFinished, and HandleHasFile and HandleToggleMenuClick
        /// treat it as a click.
        /// </summary>
        private void MDLogo_DragBegun(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ViewModel.IsMenuDragging = false;
            ViewModel.IsMenuDragStart = true;
        }

        /// <summary>
        /// Any real movement while docked undocks the logo at once: fromDrag records that the drag
        /// started at an edge, the edge type is cleared and the normal layout runs.
        /// </summary>
        private void MDLogo_Dragging(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ViewModel.IsMenuDragging = true;
            preDragged = true;
            if (ViewModel.IsCorner)
            {
                fromDrag = true;
            }
            if (ViewModel.IsCorner)
            {
                ViewModel.IsCorner = false;
                CacheService.Current.UIEdgeType = EdgeType.None;
                ToNormalLayOut();
            }
        }

        private AnimationHelper.MoveDirection MoveDirection { get; set; }

        /// <summary>
        /// Order matters. The click handlers run first and read IsMenuDragging from this gesture;
        /// then the final position decides docking. A rounded X offset of exactly -70 from leftline
        /// docks left, and anything else goes to HandleOtherCorner, which tests right, top and
        /// bottom in that order. IsMenuDragStart is cleared last.
        /// </summary>
        private void MDLogo_DragFinished(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (CacheService.Current.IsTranslating)
            {
                this.AdjustBatchListLocationBehavior.InvokeAction?.Invoke();
            }

            HandleHasFile();

            HandleToggleMenuClick();

            if (Math.Round(startlogogrid_Outer.TranslatePoint(new Point(0, 0), leftline).X) == -70)
            {
                HandleLeftCorner();
            }
            else
            {
                HandleOtherCorner();
            }
            ViewModel.IsMenuDragStart = false;
        }

        /// <summary>
        /// Tests rounded offsets one edge at a time: -170 in X from rightline docks right, -70 in Y
        /// from topline docks top, and every other position is handed to HandleBottomCorner.
        /// </summary>
        private void HandleOtherCorner()
        {
            var RightPoint = startlogogrid_Outer.TranslatePoint(new Point(0, 0), rightline);
            if (Math.Round(RightPoint.X) == -170)
            {
                HandleRightCorner();
            }
            else
            {
                var TopPoint = startlogogrid_Outer.TranslatePoint(new Point(0, 0), topline);
                if (Math.Round(TopPoint.Y) == -70)
                {
                    HandleTopCorner();
                }
                else
                {
                    HandleBottomCorner();
                }
            }
        }

        /// <summary>
        /// Docks to the bottom only when the rounded Y offset from bottomline is -170; for any
        /// other value nothing happens and IsCorner keeps its current value.
        /// </summary>
        private void HandleBottomCorner()
        {
            var BottomPoint = startlogogrid_Outer.TranslatePoint(new Point(0, 0), bottomline);
            if (Math.Round(BottomPoint.Y) == -170)
            {
                if (TaskBarLocation != TaskBarLocation.Bottom)
                {
                    this.MoveDirection = AnimationHelper.MoveDirection.Down;
                    ToCornerDown();
                }
                else
                {
                    ViewModel.IsCorner = false;
                }
            }
        }

        /// <summary>
        /// The four edge handlers share one rule: dock toward their side unless the taskbar is
        /// there, in which case IsCorner is cleared instead. The chosen MoveDirection is stored on
        /// this instance.
        /// </summary>
        private void HandleTopCorner()
        {
            if (TaskBarLocation != TaskBarLocation.Top)
            {
                this.MoveDirection = AnimationHelper.MoveDirection.Up;
                ToCornerUp();
            }
            else
            {
                ViewModel.IsCorner = false;
            }
        }

        private void HandleRightCorner()
        {
            if (TaskBarLocation != TaskBarLocation.Right)
            {
                this.MoveDirection = AnimationHelper.MoveDirection.Right;
                ToCornerRight();
            }
            else
            {
                ViewModel.IsCorner = false;
            }
        }

        private void HandleLeftCorner()
        {
            if (TaskBarLocation != TaskBarLocation.Left)
            {
                this.MoveDirection = AnimationHelper.MoveDirection.Left;
                ToCornerLeft();
            }
            else
            {
                ViewModel.IsCorner = false;
            }
        }

        /// <summary>
        /// Settles the menu state after a press on the logo, and a real drag always closes it. In
        /// the hover-armed branch, a click sets IsToggleMenu to the opposite of IsShowMenu and then
        /// disarms the branch, even after a drag. In the other branch, a click can only close an
        /// open menu and leaves a closed one closed.
        /// </summary>
        public void HandleToggleMenuClick()
        {
            if (fromOverChanged)
            {
                if (ViewModel.IsMenuDragging)
                {
                    ViewModel.IsToggleMenu = false;
                }
                else
                {
                    ViewModel.IsToggleMenu = !ViewModel.IsShowMenu;

                    if (ViewModel.IsToggleMenu)
                    {
                        Console.WriteLine("ABC!");
                    }
                }
                fromOverChanged = false;
            }
            else
            {
                if (ViewModel.IsMenuDragging)
                {
                    ViewModel.IsToggleMenu = false;
                }
                else
                {
                    // beForeStatus is the negation of the current value, so the toggle fires only
                    // when IsToggleMenu was true, and it then becomes false.
                    var beForeStatus = !ViewModel.IsToggleMenu;

                    if (!beForeStatus)
                    {
                        ViewModel.IsToggleMenu = !ViewModel.IsToggleMenu;
                    }
                    else
                    {
                        Console.WriteLine("EFG!");
                    }
                }
            }


        }

        /// <summary>
        /// Handles a plain click when a translated file is pending, neither language panel is
        /// expanded and the click did not come from the side panels. Unless the menu model's
        /// FromMenu is set, the click opens the result: the pending flag and docking are cleared
        /// and CacheService.Current.TransFileName is opened. FromMenu is reset whenever this check
        /// runs, and IsOffClickFromLR after every click.
        /// </summary>
        private void HandleHasFile()
        {
            if (!ViewModel.IsMenuDragging)
            {
                if (ViewModel.IsHasFile && !ViewModel.IsExpandLeft && !ViewModel.IsExpandRight && !ViewModel.IsOffClickFromLR)
                {
                    if (outerLogoTp.Content is UILogedMenuModel)
                    {
                        var fromMenu = ((UILogedMenuModel)outerLogoTp.Content).FromMenu;
                        if (!fromMenu)
                        {
                            ViewModel.IsHasFile = false;
                            ViewModel.IsCorner = false;
                            CacheService.Current.UIEdgeType = EdgeType.None;
                            Log.Info("Open Path->" + CacheService.Current.TransFileName, null);
                            Client.Service.WcfService.LocalClientService.OpenTransletedFile(CacheService.Current.TransFileName, false);

                        }
                        ((UILogedMenuModel)outerLogoTp.Content).FromMenu = false;
                    }
                }
                ViewModel.IsOffClickFromLR = false;
            }
        }

        /// <summary>
        /// Undocks with a fresh menu model, and only when the logo is docked and not being dragged.
        /// </summary>
        private void HandleCornerToNormal()
        {
            if (ViewModel.IsCorner)
            {
                if (!ViewModel.IsMenuDragging)
                {
                    ViewModel.MenuModel = new UILogedMenuModel();
                    ViewModel.IsCorner = false;
                    ToNormalLayOut();
                }
            }
        }

        public void ToCorner()
        {

        }

        /// <summary>
        /// Each ToCorner method passes half the logo width minus 70 to CaculatePathAniPoint with
        /// its direction; for a 150-wide logo that value is 5. Direction is written right after
        /// Begin, before the storyboard can complete, and Tocorner_Completed reads it to set the
        /// edge type.
        /// </summary>
        public void ToCornerLeft()
        {
            var p = startlogogrid_Outer.TranslatePoint(new Point(0, 0), leftline);

            var sbl = AnimationHelper.CaculatePathAniPoint(startlogogrid_Outer, startlogogrid_Outer.ActualWidth / 2 - 70, AnimationHelper.MoveDirection.Left, TimeSpanManager.TimeManger.Unit.KeyTimeD2.TimeSpan.TotalSeconds);
            if (sbl != null)
            {
                sbl.Completed += Tocorner_Completed;
                sbl.Begin(startlogogrid_Outer);
            }
            ViewModel.Direction = RotateDirection.Left;
        }

        public void ToCornerRight()
        {
            var p = startlogogrid_Outer.TranslatePoint(new Point(0, 0), rightline);

            var sbl = AnimationHelper.CaculatePathAniPoint(startlogogrid_Outer, startlogogrid_Outer.ActualWidth / 2 - 70, AnimationHelper.MoveDirection.Right, TimeSpanManager.TimeManger.Unit.KeyTimeD2.TimeSpan.TotalSeconds);
            if (sbl != null)
            {
                sbl.Completed += Tocorner_Completed;
                sbl.Begin(startlogogrid_Outer);
            }
            ViewModel.Direction = RotateDirection.Right;
        }

        public void ToCornerUp()
        {
            var p = startlogogrid_Outer.TranslatePoint(new Point(0, 0), topline);

            var sbl = AnimationHelper.CaculatePathAniPoint(startlogogrid_Outer, startlogogrid_Outer.ActualWidth / 2 - 70, AnimationHelper.MoveDirection.Up, TimeSpanManager.TimeManger.Unit.KeyTimeD2.TimeSpan.TotalSeconds);
            if (sbl != null)
            {
                sbl.Completed += Tocorner_Completed;
                sbl.Begin(startlogogrid_Outer);
            }
            ViewModel.Direction = RotateDirection.Top;
        }

        public void ToCornerDown()
        {
            var p = startlogogrid_Outer.TranslatePoint(new Point(0, 0), bottomline);

            var sbl = AnimationHelper.CaculatePathAniPoint(startlogogrid_Outer, startlogogrid_Outer.ActualWidth / 2 - 70, AnimationHelper.MoveDirection.Down, TimeSpanManager.TimeManger.Unit.KeyTimeD2.TimeSpan.TotalSeconds);
            if (sbl != null)
            {
                sbl.Completed += Tocorner_Completed;
                sbl.Begin(startlogogrid_Outer);
            }
            ViewModel.Direction = RotateDirection.Bottom;
        }

        /// <summary>
        /// The corner moves use the given duration, or 0.05 s when the time manager is zeroed.
        /// AddNewSB adds scale animations to the same storyboard, and ToNormal_Completed finishes
        /// the layout. ToTopLeft and ToTopRight leave ViewModel.Direction unchanged, unlike the two
        /// bottom corners.
        /// </summary>
        public void ToTopLeft(double time = 0.2)
        {
            var kf1 = AnimationHelper.CaculatePathAni(startlogogrid_Outer, bigTL, AnimationHelper.LocationType.TopLeft, TimeSpanManager.TimeManger.IsZero ? 0.05 : time);
            if (kf1 != null)
            {
                AddNewSB(kf1);
                kf1.Completed += ToNormal_Completed;
                kf1.Begin(startlogogrid_Outer);
            }
        }

        /// <summary>
        /// Appends ScaleX and ScaleY keyframe animations to the given storyboard, addressed through
        /// the first child of a TransformGroup. The animated element's RenderTransform must be a
        /// TransformGroup whose first child is a ScaleTransform, or the property paths cannot
        /// resolve.
        /// </summary>
        void AddNewSB(Storyboard Storyboard)
        {
            var aniX = AnimationHelper.BuildDoubleAni();
            aniX.KeyFrames.Add(AnimationHelper.BuildEasingDoubleKeyFrame(0.2, 1));
            Storyboard.SetTarget(startlogogrid_Outer, aniX);
            Storyboard.SetTargetProperty(aniX, new PropertyPath("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleX)"));
            Storyboard.Children.Add(aniX);

            var aniY = AnimationHelper.BuildDoubleAni();
            aniY.KeyFrames.Add(AnimationHelper.BuildEasingDoubleKeyFrame(0.2, 1));
            Storyboard.SetTarget(startlogogrid_Outer, aniY);
            Storyboard.SetTargetProperty(aniY, new PropertyPath("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleY)"));
            Storyboard.Children.Add(aniY);
        }

        public void ToBottomLeft(double time = 0.2)
        {
            ViewModel.Direction = RotateDirection.BottomLeft;

            var kf1 = AnimationHelper.CaculatePathAni(startlogogrid_Outer, bigBL, AnimationHelper.LocationType.BottomLeft, TimeSpanManager.TimeManger.IsZero ? 0.05 : time);
            if (kf1 != null)
            {
                AddNewSB(kf1);
                kf1.Completed += ToNormal_Completed;
                kf1.Begin(startlogogrid_Outer);
            }
        }

        public void ToTopRight(double time = 0.2)
        {
            var kf1 = AnimationHelper.CaculatePathAni(startlogogrid_Outer, bigTR, AnimationHelper.LocationType.TopRight, TimeSpanManager.TimeManger.IsZero ? 0.05 : time);
            if (kf1 != null)
            {
                AddNewSB(kf1);
                kf1.Completed += ToNormal_Completed;
                kf1.Begin(startlogogrid_Outer);
            }
        }

        public void ToBottomRight(double time = 0.2)
        {
            ViewModel.Direction = RotateDirection.BottomRight;

            var kf1 = AnimationHelper.CaculatePathAni(startlogogrid_Outer, bigBR, AnimationHelper.LocationType.BottomRight, TimeSpanManager.TimeManger.IsZero ? 0.05 : time);
            if (kf1 != null)
            {
                AddNewSB(kf1);
                kf1.Completed += ToNormal_Completed;
                kf1.Begin(startlogogrid_Outer);
            }
        }

        /// <summary>
        /// Passes the current X offset from leftline as the amount, so the logo ends on that line;
        /// an offset of -40 passes -40.
        /// </summary>
        public void ToNormalLeft()
        {
            var p = startlogogrid_Outer.TranslatePoint(new Point(0, 0), leftline);

            var sbl = AnimationHelper.CaculatePathAniPoint(startlogogrid_Outer, p.X, AnimationHelper.MoveDirection.Left, TimeSpanManager.TimeManger.Unit.KeyTimeD2.TimeSpan.TotalSeconds);
            if (sbl != null)
            {
                AddNewSB(sbl);
                sbl.Completed += ToNormal_Completed;
                sbl.Begin(startlogogrid_Outer);
            }
        }

        /// <summary>
        /// Animates the logo onto the Center element and records Center as the direction;
        /// Tocorner_Completed has no case for Center.
        /// </summary>
        public void ToCenter(double time = 0.2)
        {
            ViewModel.Direction = RotateDirection.Center;
            var c = AnimationHelper.CaculatePathAni(startlogogrid_Outer, Center, AnimationHelper.LocationType.Center, TimeSpanManager.TimeManger.IsZero ? 0.05 : time);
            if (c != null)
            {
                AddNewSB(c);
                c.Completed += ToNormal_Completed;
                c.Begin(startlogogrid_Outer);
            }
        }

        /// <summary>
        /// Returns the storyboard toward logolocation without starting it, so Restart can attach
        /// completion handlers first; the result may be null.
        /// </summary>
        public Storyboard ToLoginLocation(double time = 0.2)
        {
            var p = AnimationHelper.CaculatePathAni(startlogogrid_Outer, logolocation, AnimationHelper.LocationType.Center, TimeSpanManager.TimeManger.IsZero ? 0.05 : time);
            return p;
        }

        public void ToLoginCenter(double time = 0.2)
        {
            var p = AnimationHelper.CaculatePathAni(loginGrid, loginLocationGrid, AnimationHelper.LocationType.Center, TimeSpanManager.TimeManger.IsZero ? 0.05 : time);
        }

        /// <summary>
        /// Left counterpart of ToNormalRight2: the amount is the X offset from leftline minus 220,
        /// so an offset of 100 passes -120.
        /// </summary>
        public void ToNormalLeft2()
        {
            var p = startlogogrid_Outer.TranslatePoint(new Point(0, 0), leftline);

            var sbl = AnimationHelper.CaculatePathAniPoint(startlogogrid_Outer, p.X - 220, AnimationHelper.MoveDirection.Left, TimeSpanManager.TimeManger.Unit.KeyTimeD2.TimeSpan.TotalSeconds);
            if (sbl != null)
            {
                AddNewSB(sbl);
                sbl.Completed += ToNormal_Completed;
                sbl.Begin(startlogogrid_Outer);
            }
        }

        /// <summary>
        /// The amount is the negated sum of the X offset from rightline and the logo width: an
        /// offset of -200 with a width of 150 passes 50.
        /// </summary>
        public void ToNormalRight()
        {
            var p = startlogogrid_Outer.TranslatePoint(new Point(0, 0), rightline);

            var sbl = AnimationHelper.CaculatePathAniPoint(startlogogrid_Outer, -(p.X + startlogogrid_Outer.ActualWidth), AnimationHelper.MoveDirection.Right, TimeSpanManager.TimeManger.Unit.KeyTimeD2.TimeSpan.TotalSeconds);
            if (sbl != null)
            {
                AddNewSB(sbl);
                sbl.Completed += ToNormal_Completed;
                sbl.Begin(startlogogrid_Outer);
            }
        }

        /// <summary>
        /// Like ToNormalRight, but with a fixed 389 + 70 in place of the logo width: an offset of
        /// -300 passes -(-300 + 459) = -159.
        /// </summary>
        public void ToNormalRight2()
        {
            var p = startlogogrid_Outer.TranslatePoint(new Point(0, 0), rightline);

            var sbl = AnimationHelper.CaculatePathAniPoint(startlogogrid_Outer, -(p.X + 389 + 70), AnimationHelper.MoveDirection.Right, TimeSpanManager.TimeManger.Unit.KeyTimeD2.TimeSpan.TotalSeconds);
            if (sbl != null)
            {
                AddNewSB(sbl);
                sbl.Completed += ToNormal_Completed;
                sbl.Begin(startlogogrid_Outer);
            }
        }

        /// <summary>
        /// Passes the current Y offset from topline as the upward amount.
        /// </summary>
        public void ToNormalUp()
        {
            var p = startlogogrid_Outer.TranslatePoint(new Point(0, 0), topline);

            var sbl = AnimationHelper.CaculatePathAniPoint(startlogogrid_Outer, p.Y, AnimationHelper.MoveDirection.Up, TimeSpanManager.TimeManger.Unit.KeyTimeD2.TimeSpan.TotalSeconds);
            if (sbl != null)
            {
                AddNewSB(sbl);
                sbl.Completed += ToNormal_Completed;
                sbl.Begin(startlogogrid_Outer);
            }
        }

        /// <summary>
        /// Downward counterpart of ToNormalRight, using ActualHeight: a Y offset of -200 with a
        /// height of 150 passes 50.
        /// </summary>
        public void ToNormalDown()
        {
            var p = startlogogrid_Outer.TranslatePoint(new Point(0, 0), bottomline);

            var sbl = AnimationHelper.CaculatePathAniPoint(startlogogrid_Outer, -(p.Y + startlogogrid_Outer.ActualHeight), AnimationHelper.MoveDirection.Down, TimeSpanManager.TimeManger.Unit.KeyTimeD2.TimeSpan.TotalSeconds);
            if (sbl != null)
            {
                AddNewSB(sbl);
                sbl.Completed += ToNormal_Completed;

                sbl.Begin(startlogogrid_Outer);
            }
        }

        /// <summary>
        /// Completion of a corner move. The recorded Direction selects the edge type and, while
        /// translating, an UpdateCornerStatus message with the matching name. Any other direction,
        /// such as Center, only sets IsCorner, which is always set last.
        /// </summary>
        private void Tocorner_Completed(object sender, EventArgs e)
        {
            var tmp = ViewModel.IsTranslating;

            switch (ViewModel.Direction)
            {
                case RotateDirection.Top:
                    if (CacheService.Current.IsTranslating)
                    {
                        MessageBase.Notify("UpdateCornerStatus", "Top");
                    }
                    CacheService.Current.UIEdgeType = EdgeType.Top;
                    break;
                case RotateDirection.Bottom:
                    if (CacheService.Current.IsTranslating)
                    {
                        MessageBase.Notify("UpdateCornerStatus", "Bottom");
                    }
                    CacheService.Current.UIEdgeType = EdgeType.Bottom;
                    break;
                case RotateDirection.Right:
                    if (CacheService.Current.IsTranslating)
                    {
                        MessageBase.Notify("UpdateCornerStatus", "Right");
                    }
                    CacheService.Current.UIEdgeType = EdgeType.Right;
                    break;
                case RotateDirection.Left:
                    if (CacheService.Current.IsTranslating)
                    {
                        MessageBase.Notify("UpdateCornerStatus", "Left");
                    }
                    CacheService.Current.UIEdgeType = EdgeType.Left;
                    break;
            }


            ViewModel.IsCorner = true;
        }

        /// <summary>
        /// Completion of every return-to-normal move. Hit testing depends on the stage. Before
        /// login, the login grid takes input and the logo does not. If a guide is pending, the logo
        /// stays non-clickable, the looping guide starts and the request is cleared. Otherwise the
        /// logo becomes clickable. The position is then snapshotted into MDX/MDY and the screen
        /// rectangle published through UpdateLocation.
        /// </summary>
        private void ToNormal_Completed(object sender, EventArgs e)
        {
            System.Console.WriteLine(" startlogogrid_Outer.IsHitTestVisible = ToNormal_Completed;");
            if (CacheService.Current.ViewProcess == CurrentViewProcess.BeforeLogin)
            {
                loginGrid.IsHitTestVisible = true;
                startlogogrid_Outer.IsHitTestVisible = false;
                System.Console.WriteLine(" startlogogrid_Outer.IsHitTestVisible = BeforeLogin;");
            }
            else if (ViewModel.IsShowGuide)
            {
                // The logo remains out of hit testing while the guide runs;
                // HideDemoGuide_Completed gives it back.
                startlogogrid_Outer.IsHitTestVisible = false;
                ShowGuideDemoRepeat();
                ViewModel.IsShowGuide = false;
                System.Console.WriteLine(" startlogogrid_Outer.IsHitTestVisible = IsShowGuide;");
            }
            else
            {
                startlogogrid_Outer.IsHitTestVisible = true;
                System.Console.WriteLine(" startlogogrid_Outer.IsHitTestVisible = true;");
            }

            // IsCorner is cleared here whichever of the branches above ran.
            ViewModel.IsCorner = false;

            fromCorner = true;
            MDX = MDLogo.X;
            MDY = MDLogo.Y;

            UpdateLocation();
        }

        /// <summary>
        /// Positions the callout for the saved location, scales in the arrow and polygon inside
        /// Word, then moves Word toward the chosen target; Sb_Completed starts the callout
        /// storyboard at the end.
        /// </summary>
        private void ShowDemoGuide_Completed(object sender, EventArgs e)
        {
            var target = HandleFirstGuide();
            var ss = HandleShowDemoGuide(Word, new Action(() =>
            {
                var sb = AnimationHelper.GetToTargetElementPath(Word, target, demoGrid2);
                sb.Completed += Sb_Completed;
                sb.Begin(Word);

            }));
            ss.Begin();

        }

        public void ShowMenuAction()
        {
        }

        /// <summary>
        /// Tries left, right, up and down in that order; each Handle method returns true once it
        /// has started a move, which stops the chain.
        /// </summary>
        private void HandleNoCornerToDisplayAll()
        {
            var left = HandleLeft();
            if (!left)
            {
                var right = HandleRight();
                if (!right)
                {
                    var up = HandleUp();
                    if (!up)
                    {
                        var down = HandleDown();
                    }
                }
            }
        }

        /// <summary>
        /// If the logo has not moved since the last normal layout, the layout runs only when the
        /// logo is docked. Any movement makes the layout run regardless.
        /// </summary>
        void ToNormalLayOut()
        {
            if (MDX == MDLogo.X && MDY == MDLogo.Y)
            {
                if (ViewModel.IsCorner)
                {
                    HandleLayout();
                }
                return;
            }

            HandleLayout();
        }

        /// <summary>
        /// Left is tried first, then right, up and down through HandleOtherDirectionFormLeft; the
        /// first handler that claims the position starts the only animation.
        /// </summary>
        void HandleLayout()
        {
            var left = HandleLeft();
            if (!left)
            {
                HandleOtherDirectionFormLeft();
            }
        }

        /// <summary>
        /// The FormDown, FormTop and FromRight variants are the same chain with the named direction
        /// left out.
        /// </summary>
        private void HandleOtherDirectionFormDown()
        {
            var left = HandleLeft();
            if (!left)
            {
                var right = HandleRight();
                if (!right)
                {
                    var up = HandleUp();
                }
            }
        }

        private void HandleOtherDirectionFormTop()
        {
            var left = HandleLeft();
            if (!left)
            {
                var right = HandleRight();
                if (!right)
                {
                    var down = HandleDown();
                }
            }
        }

        private void HandleOtherDirectionFromRight()
        {
            var left = HandleLeft();
            if (!left)
            {
                var up = HandleUp();
                if (!up)
                {
                    var down = HandleDown();

                }
            }
        }

        private void HandleOtherDirectionFormLeft()
        {
            var right = HandleRight();
            if (!right)
            {
                var up = HandleUp();
                if (!up)
                {
                    var down = HandleDown();

                }
            }
        }

        /// <summary>
        /// Works on the offset from leftline. For an X in [-70, 0], a Y in [-70, 0] goes to the
        /// top-left corner and any other Y to the normal left position. An X outside that band does
        /// nothing.
        /// </summary>
        private void ToDisplay240pxSizeFunc()
        {
            //左上
            var toleft = startlogogrid_Outer.TranslatePoint(new Point(0, 0), leftline);
            if (toleft.X <= 0 && toleft.X >= -70)
            {
                if (toleft.Y >= -70 && toleft.Y <= 0)
                {
                    ToTopLeft();
                    return;
                }

                if (toleft.Y <= 70 && toleft.Y >= 0)
                {
                    ToNormalLeft();
                    return;
                }

                ToNormalLeft();
            }

        }

        /// <summary>
        /// Uses rounded offsets from bigTR and bigBR. A TopRight X of exactly 120 always claims the
        /// position: a Y in [-70, 0) goes top-right, a BottomRight Y in (0, 70] goes bottom-right,
        /// and anything else goes to normal right. An X in (0, 70) claims it only when a corner
        /// band fits. For example, X 30 with TopRight Y 20 and BottomRight Y 40 goes bottom-right,
        /// while X 30 with TopRight Y -90 returns false.
        /// </summary>
        private bool HandleRight()
        {
            var TopRight = startlogogrid_Outer.TranslatePoint(new Point(0, 0), bigTR);
            var BottomRight = startlogogrid_Outer.TranslatePoint(new Point(0, 0), bigBR);

            if (Math.Round(TopRight.X) == 120)
            {
                if (Math.Round(TopRight.Y) >= -70 && Math.Round(TopRight.Y) < 0)
                {
                    ToTopRight();
                    return true;
                }


                if (Math.Round(BottomRight.Y) <= 70 && Math.Round(BottomRight.Y) > 0)
                {
                    ToBottomRight();
                    return true;
                }

                ToNormalRight();
                return true;
            }

            if (Math.Round(TopRight.X) > 0 && Math.Round(TopRight.X) < 70)
            {
                if (Math.Round(TopRight.Y) > 0)
                {
                    if (Math.Round(BottomRight.Y) > 0 && Math.Round(BottomRight.Y) < 70)
                    {
                        ToBottomRight();
                        return true;
                    }
                    else
                    {
                        ToNormalRight();
                        return true;
                    }
                }
                else
                {
                    if (Math.Round(TopRight.Y) < 0 && Math.Round(TopRight.Y) > -70)
                    {
                        ToTopRight();
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Mirror of HandleRight against bigTL and bigBL. A rounded X of -120 always claims the
        /// position, and an X in [-70, 0) claims it when a band fits. Here a TopLeft Y of exactly 0
        /// counts as below and leads to the bottom-left test.
        /// </summary>
        private bool HandleLeft()
        {
            var TopLeft = startlogogrid_Outer.TranslatePoint(new Point(0, 0), bigTL);
            var BottomLeft = startlogogrid_Outer.TranslatePoint(new Point(0, 0), bigBL);

            if (Math.Round(TopLeft.X) == -120)
            {
                if (Math.Round(TopLeft.Y) >= -70 && Math.Round(TopLeft.Y) < 0)
                {
                    ToTopLeft();
                    return true;
                }


                if (Math.Round(BottomLeft.Y) <= 70 && Math.Round(BottomLeft.Y) > 0)
                {
                    ToBottomLeft();
                    return true;
                }

                ToNormalLeft();
                return true;
            }

            if (Math.Round(TopLeft.X) < 0 && Math.Round(TopLeft.X) >= -70)
            {
                if (Math.Round(TopLeft.Y) >= 0)
                {
                    if (Math.Round(BottomLeft.Y) > 0 && Math.Round(BottomLeft.Y) <= 70)
                    {
                        ToBottomLeft();
                        return true;
                    }
                    else
                    {
                        ToNormalLeft();
                        return true;
                    }
                }
                else
                {
                    if (Math.Round(TopLeft.Y) < 0 && Math.Round(TopLeft.Y) >= -70)
                    {
                        ToTopLeft();
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Y offset from topline. A rounded -120 always claims the position: it prefers top-right
        /// when the bigTR X is in (0, 70], then top-left when the bigTL X is in [-70, 0), else
        /// normal up. A Y from -70 up to a rounded value below 0 also goes normal up. The X tests
        /// in this method are not rounded.
        /// </summary>
        private bool HandleUp()
        {
            var topTR = startlogogrid_Outer.TranslatePoint(new Point(0, 0), topline);

            if (Math.Round(topTR.Y) == -120)
            {
                var tTR = startlogogrid_Outer.TranslatePoint(new Point(0, 0), bigTR);

                if (tTR.X > 0 && tTR.X <= 70)
                {
                    ToTopRight();
                    return true;
                }

                var tTL = startlogogrid_Outer.TranslatePoint(new Point(0, 0), bigTL);

                if (tTL.X < 0 && tTL.X >= -70)
                {
                    ToTopLeft();
                    return true;
                }

                ToNormalUp();
                return true;
            }

            if (topTR.Y >= -70 && Math.Round(topTR.Y) < 0)
            {
                ToNormalUp();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Claims a bottomline Y offset of -170 after rounding, or any Y strictly between -240 and
        /// -170; for example, -200 moves down and -250 returns false.
        /// </summary>
        private bool HandleDown()
        {
            var bottomBR = startlogogrid_Outer.TranslatePoint(new Point(0, 0), bottomline);

            if (Math.Round(bottomBR.Y) == -170)
            {
                ToNormalDown();
                return true;
            }

            if (bottomBR.Y > -240 && bottomBR.Y < -170)
            {
                ToNormalDown();
                return true;
            }

            return false;
        }

        /// <summary>
        /// After the logo transition, waits 0.5 s and raises the window. On the first run after
        /// login it animates the logo to the saved start location and places the batch list at the
        /// opposite corner (bottom-left for centre). It also picks the guide target and sets
        /// IsLogin, so this happens once. The language panels become visible right away, before the
        /// delay.
        /// </summary>
        private void outerLogoTp_TransitionEnd(object sender, RoutedEventArgs e)
        {
            PrismAsyncHelper.DelayAction(new Action(() =>
            {
                var wd = Window.GetWindow(this);
                wd.Topmost = true;
                wd.Activate();

                if (!ViewModel.IsLogin)
                {
                    switch (ViewModel.UserConfig.Location)
                    {
                        case LocationEnum.Center:
                            ToCenter(TimeSpanManager.TimeManger.Unit.KeyTimeD5.TimeSpan.TotalSeconds);
                            AdjustBatchListLocationBehavior.BatchLocation = BatchLocation.BottomLeft;
                            break;
                        case LocationEnum.TopLeft:
                            ToTopLeft(TimeSpanManager.TimeManger.Unit.KeyTimeD5.TimeSpan.TotalSeconds);
                            AdjustBatchListLocationBehavior.BatchLocation = BatchLocation.BottomRight;
                            break;
                        case LocationEnum.TopRight:
                            ToTopRight(TimeSpanManager.TimeManger.Unit.KeyTimeD5.TimeSpan.TotalSeconds);
                            AdjustBatchListLocationBehavior.BatchLocation = BatchLocation.BottomLeft;
                            break;
                        case LocationEnum.DownLeft:
                            ToBottomLeft(TimeSpanManager.TimeManger.Unit.KeyTimeD5.TimeSpan.TotalSeconds);
                            AdjustBatchListLocationBehavior.BatchLocation = BatchLocation.TopRight;
                            break;
                        case LocationEnum.DownRight:
                            ToBottomRight(TimeSpanManager.TimeManger.Unit.KeyTimeD5.TimeSpan.TotalSeconds);
                            AdjustBatchListLocationBehavior.BatchLocation = BatchLocation.TopLeft;
                            break;
                    }

                    // Stored so CaculateMove can aim the guide animation at it later.
                    target = HandleFirstGuide();

                    ViewModel.IsLogin = true;
                }

            }), 0.5);

            if (leftBR.Visibility == Visibility.Collapsed)
            {
                leftBR.Visibility = rightBR.Visibility = Visibility.Visible;
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {

            ViewModel.Test();

        }

        /// <summary>
        /// Goes back to the login screen. It shows a notice if translating, publishes
        /// RestartToStopTranslate, recentres the login grid and animates the logo back to
        /// logolocation. RestMDLogin sets BeforeLogin synchronously, so ToNormal_Completed at the
        /// end of this move gives input to the login grid. With zero timing, the delayed action
        /// recomputes the logo position after 0.1 s; otherwise Restart_Completed does it and the
        /// state reset follows after 0.5 s.
        /// </summary>
        private void Restart()
        {
            if (ViewModel.IsTranslating)
            {
                RequestViewHelper.Info(LangHelper.Language.StringMsg_BackTransting, null);
            }

            MessageBase.Notify("RestartToStopTranslate", "");

            RestMDLogin();

            if (TimeSpanManager.TimeManger.IsZero)
            {
                PrismAsyncHelper.DelayAction(new Action(() =>
                {
                    MDLogo.X = MDLogin.X + (loginGrid.ActualWidth - startlogogrid_Outer.ActualWidth) / 2 + translate.X;
                    MDLogo.Y = MDLogin.Y + (loginGrid.ActualHeight - startlogogrid_Outer.ActualHeight) / 2 + translate.Y;
                    ClearVars();
                    NewLoginUI();
                }), 0.1);
            }
            else
            {
                PrismAsyncHelper.DelayAction(new Action(() =>
                {
                    ClearVars();
                    NewLoginUI();
                }), 0.5);
            }

            var sb = ToLoginLocation(0.5);
            if (sb != null)
            {
                sb.Completed += ToNormal_Completed;
                // Restart_Completed is attached only for animated timing, because with zero timing
                // the delayed action already sets the position.
                if (!TimeSpanManager.TimeManger.IsZero)
                {
                    sb.Completed += Restart_Completed;
                }
                sb.Begin(startlogogrid_Outer);
            }
            startlogogrid_Outer.IsHitTestVisible = true;
            CacheService.Current.AddPairTargetCode = CacheService.Current.AddPairSourceCode = null;
        }

        /// <summary>
        /// Replaces each UI model with a new instance, so every bound sub-view receives a new
        /// model.
        /// </summary>
        void NewLoginUI()
        {

            ViewModel.MenuModel = new UINoneModel();
            ViewModel.StartLogoModel = new UIFireLogoModel();
            ViewModel.LoginInputModel = new LoginInputUIModel();
            ViewModel.LeftGridModel = new UILeftGridModel();
            ViewModel.TopGridModel = new UITopGridModel();
        }

        /// <summary>
        /// Resets the command flags so that only the left end command is enabled, and marks the
        /// stage as BeforeLogin.
        /// </summary>
        private void ClearVars()
        {
            ViewModel.IsHasFile = false;
            ViewModel.ToPreLogin = false;
            ViewModel.canRightEndCommand = false;
            ViewModel.canLeftEndCommand = true;

            CacheService.Current.ViewProcess = CurrentViewProcess.BeforeLogin;
        }

        /// <summary>
        /// Applies the same centring formula as MDLogin_Dragging once the return animation ends.
        /// </summary>
        private void Restart_Completed(object sender, EventArgs e)
        {
            MDLogo.X = MDLogin.X + (loginGrid.ActualWidth - startlogogrid_Outer.ActualWidth) / 2 + translate.X;
            MDLogo.Y = MDLogin.Y + (loginGrid.ActualHeight - startlogogrid_Outer.ActualHeight) / 2 + translate.Y;
        }

        /// <summary>
        /// Writes the logo's screen rectangle into the static AnimationHelper.rec after each normal
        /// layout, so any reader of that field sees the latest position.
        /// </summary>
        private void UpdateLocation()
        {
            var mp = startlogogrid_Outer.PointToScreen(new Point());

            AnimationHelper.rec = new AnimationHelper.PointCls()
            {
                X = mp.X,
                Y = mp.Y,
                W = startlogogrid_Outer.ActualWidth,
                H = startlogogrid_Outer.ActualHeight
            };
        }

        /// <summary>
        /// Sets the zero-timing flag on both the cache and the time manager, then points the Unit
        /// of the TimeSpanManager resource loaded from GenericV2.xaml at Normal.xaml.
        /// </summary>
        private void ChangeTimeSpan(bool isZero)
        {
            CacheService.Current.IsZero = isZero;
            TimeSpanManager.TimeManger.IsZero = isZero;
            var manager = (Application.LoadComponent(new Uri("/Client.Controls;component/Themes/GenericV2.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary)["TimeSpanManager"] as TimeSpanManager;

            manager.Unit.Source = new Uri("/Client.Controls;component/Themes/TimeSpanManager/Normal.xaml", UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Passes the clicked element's DataContext to ChangeLeftLangCommand; the _1 variant below
        /// does the same with ChangeRightLangCommand.
        /// </summary>
        private void br_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.ChangeLeftLangCommand.Execute((sender as FrameworkElement).DataContext);
        }

        private void br_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            ViewModel.ChangeRightLangCommand.Execute((sender as FrameworkElement).DataContext);
        }

        /// <summary>
        /// The argument is compared as lower-cased text, so true, "True" and "TRUE" all count, and
        /// it must not be null. A false value keeps hover on while the mouse is still over either
        /// language panel, so moving from the menu onto a panel does not end the hover.
        /// </summary>
        public void HandleIsOverOnMenu(object isOverMenu)
        {
            object ovMenu = isOverMenu;
            if (isOverMenu.ToString().ToLower() == "true")
            {
                ViewModel.IsOverOnMenu = true;
            }
            else
            {
                if (HitTestHelper.IsMouseIn(leftBR)
                    || HitTestHelper.IsMouseIn(rightBR))
                {
                    ViewModel.IsOverOnMenu = true;
                }
                else
                {
                    ViewModel.IsOverOnMenu = false;
                }
            }
        }

        /// <summary>
        /// A drag over the menu unlocks the app and turns hover on; the guard avoids raising a
        /// change on every drag-over event.
        /// </summary>
        private void Border_PreviewDragOver(object sender, DragEventArgs e)
        {
            Client.Base.ModelBase.LockHelper.LockInfo.IsLockApp = false;
            if (!ViewModel.IsOverOnMenu)
            {
                ViewModel.IsOverOnMenu = true;
            }
        }

        private void Border_DragOver(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// Leaving the drop target clears hover directly, without the panel checks done in
        /// HandleIsOverOnMenu.
        /// </summary>
        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            ViewModel.IsOverOnMenu = false;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {

        }

        private void DemoFile_Completed(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Container index where the previous guide cycle ended. It is static, so every Login
        /// instance shares it; CaculateMove redraws its order until a new cycle starts somewhere
        /// else.
        /// </summary>
        private static int SBINT = -1;
        private void root_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Builds, without starting, a storyboard that scales the grid's children named arrow and
        /// polygon through the first transform of each; First throws if either name is missing. The
        /// polygon gets a longer keyframe list than the arrow. Complete, if given, runs when the
        /// storyboard finishes.
        /// </summary>
        private Storyboard HandleShowDemoGuide(Grid sender, Action Complete = null)
        {
            var ret = new Storyboard();
            var arorw = sender.Children.Cast<FrameworkElement>().ToList().First(T => T.Name == "arrow");
            var polygon = sender.Children.Cast<FrameworkElement>().ToList().First(T => T.Name == "polygon");

            var DoubleAniX = AnimationHelper.BuildDoubleAnimationUsingKeyFrames("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleX)", arorw, new List<string>
            {
                "0,0",
                "0.3,1"
            });

            var DoubleAniY = AnimationHelper.BuildDoubleAnimationUsingKeyFrames("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleY)", arorw, new List<string>
            {
                "0,0",
                "0.3,1"
            });

            var DoubleAniX1 = AnimationHelper.BuildDoubleAnimationUsingKeyFrames("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleX)", polygon, new List<string>
            {
                "0,0",
                "0.3,0",
                "0.5,1",
                "1.5,1"
            });

            var DoubleAniY1 = AnimationHelper.BuildDoubleAnimationUsingKeyFrames("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleY)", polygon, new List<string>
            {
                "0,0",
                "0.3,0",
                "0.5,1",
                "1.5,1"
            });

            ret.Children.Add(DoubleAniX);
            ret.Children.Add(DoubleAniY);
            ret.Children.Add(DoubleAniX1);
            ret.Children.Add(DoubleAniY1);

            ret.Completed += (Sen, ar) =>
            {
                Complete?.Invoke();
            };

            return ret;
        }
        /// <summary>
        /// Same scaling on arrow0 and polygon0. When it completes, source2 is moved toward target;
        /// after that move, Complete is subscribed to the given Storyboard's Completed, so it runs
        /// only when that storyboard completes afterwards.
        /// </summary>
        private Storyboard HandleShowDemoGuide2(FrameworkElement source1, FrameworkElement source2, FrameworkElement target, Storyboard Storyboard, Action Complete = null)
        {
            var ret = new Storyboard();

            var arorw = arrow0;
            var polygon = polygon0;

            var DoubleAniX = AnimationHelper.BuildDoubleAnimationUsingKeyFrames("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleX)", arorw, new List<string>
            {
                "0,0",
                "0.3,1"
            });

            var DoubleAniY = AnimationHelper.BuildDoubleAnimationUsingKeyFrames("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleY)", arorw, new List<string>
            {
                "0,0",
                "0.3,1"
            });

            var DoubleAniX1 = AnimationHelper.BuildDoubleAnimationUsingKeyFrames("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleX)", polygon, new List<string>
            {
                "0,0",
                "0.3,0",
                "0.5,1",
                "1.5,1"
            });

            var DoubleAniY1 = AnimationHelper.BuildDoubleAnimationUsingKeyFrames("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleY)", polygon, new List<string>
            {
                "0,0",
                "0.3,0",
                "0.5,1",
                "1.5,1"
            });

            ret.Children.Add(DoubleAniX);
            ret.Children.Add(DoubleAniY);
            ret.Children.Add(DoubleAniX1);
            ret.Children.Add(DoubleAniY1);

            ret.Completed += (Sen, ar) =>
            {
                var sb = AnimationHelper.GetToTargetElementPath(source2, target, demoGrid2);
                sb.Completed += (sender, er) =>
                {
                    Storyboard.Completed += (aa, ss) =>
                    {
                        Complete?.Invoke();
                    };
                };
                sb?.Begin(source2);
            };

            return ret;
        }

        /// <summary>
        /// Returns an unstarted storyboard with the same four targets, each with a two-entry
        /// keyframe list.
        /// </summary>
        private Storyboard HandleHideDemoGuide(Grid sender, FrameworkElement target)
        {
            var ret = new Storyboard();
            var arorw = sender.Children.Cast<FrameworkElement>().ToList().First(T => T.Name == "arrow");
            var polygon = sender.Children.Cast<FrameworkElement>().ToList().First(T => T.Name == "polygon");

            var DoubleAniX = AnimationHelper.BuildDoubleAnimationUsingKeyFrames("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleX)", arorw, new List<string>
            {
                "0,0",
                "3,0"
            });

            var DoubleAniY = AnimationHelper.BuildDoubleAnimationUsingKeyFrames("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleY)", arorw, new List<string>
            {
                "0,0",
                "3,0"
            });

            var DoubleAniX1 = AnimationHelper.BuildDoubleAnimationUsingKeyFrames("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleX)", polygon, new List<string>
            {
                "0,0",
                "3,0"
            });

            var DoubleAniY1 = AnimationHelper.BuildDoubleAnimationUsingKeyFrames("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleY)", polygon, new List<string>
            {
                "0,0",
                "3,0"
            });

            ret.Children.Add(DoubleAniX);
            ret.Children.Add(DoubleAniY);
            ret.Children.Add(DoubleAniX1);
            ret.Children.Add(DoubleAniY1);

            return ret;
        }

        /// <summary>
        /// Aligns the callout and sets its offset from UserConfig.Location; for Center it also
        /// places the demo grid. It returns that location's marker element. A location with no case
        /// leaves everything unchanged and returns null.
        /// </summary>
        private FrameworkElement HandleFirstGuide()
        {
            FrameworkElement ret = null;
            switch (ViewModel.UserConfig.Location)
            {
                case LocationEnum.Center:
                    callout.VerticalAlignment = VerticalAlignment.Center;
                    callout.HorizontalAlignment = HorizontalAlignment.Center;

                    callTrans.X = 0;
                    callTrans.Y = -90;
                    demoGrid.VerticalAlignment = VerticalAlignment.Top;
                    demoGrid.HorizontalAlignment = HorizontalAlignment.Left;
                    transGrid.X = 75;
                    transGrid.Y = 75;

                    ret = centerCenter;
                    break;
                case LocationEnum.TopLeft:
                    callout.VerticalAlignment = VerticalAlignment.Top;
                    callout.HorizontalAlignment = HorizontalAlignment.Left;

                    callTrans.X = 75;
                    callTrans.Y = 75;

                    ret = centerTL;
                    break;
                case LocationEnum.TopRight:
                    callout.VerticalAlignment = VerticalAlignment.Top;
                    callout.HorizontalAlignment = HorizontalAlignment.Right;

                    callTrans.X = -75;
                    callTrans.Y = 75;
                    ret = centerTR;
                    break;
                case LocationEnum.DownLeft:
                    callout.VerticalAlignment = VerticalAlignment.Bottom;
                    callout.HorizontalAlignment = HorizontalAlignment.Left;

                    callTrans.X = 75;
                    callTrans.Y = -265;
                    ret = centerBL;
                    break;
                case LocationEnum.DownRight:
                    callout.VerticalAlignment = VerticalAlignment.Bottom;
                    callout.HorizontalAlignment = HorizontalAlignment.Right;

                    callTrans.X = -75;
                    callTrans.Y = -265;
                    ret = centerBR;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Starts the CallOutSb resource once the Word grid has reached its target.
        /// </summary>
        private void Sb_Completed(object sender, EventArgs e)
        {
            Storyboard calloutSB = Resources["CallOutSb"] as Storyboard;
            calloutSB.Begin();
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            HandleAniEnable(false);
        }

        /// <summary>
        /// isEnable false means zero timing: ChangeTimeSpan(true), then HandleRepeatAni restarts
        /// the looping animations under the new timing.
        /// </summary>
        private void HandleAniEnable(bool isEnable)
        {
            ChangeTimeSpan(!isEnable);
            MessageBase.Notify("HandleRepeatAni", "");
        }

        /// <summary>
        /// Centres the login grid in the window using its set Width and Height: an 800 x 600 window
        /// with a 400 x 300 grid gives 200, 150. It also marks the stage as BeforeLogin, enables
        /// input on the grid and resets the icon type.
        /// </summary>
        private void RestMDLogin()
        {
            var winWidth = Window.GetWindow(this).ActualWidth;
            var winHeight = Window.GetWindow(this).ActualHeight;
            MDLogin.X = (winWidth - loginGrid.Width) / 2;
            MDLogin.Y = (winHeight - loginGrid.Height) / 2;

            CacheService.Current.ViewProcess = CurrentViewProcess.BeforeLogin;

            loginGrid.IsHitTestVisible = true;

            CacheService.Current.IconType = Client.Basic.IconType.Normal;
        }

        /// <summary>
        /// Left takes priority. When left is expanded it is scaled up, ExpandLang is set, and the
        /// method returns without touching the right panel. Otherwise left is collapsed and right
        /// is scaled up or down. With left collapsed and right expanded, MainMenuLangCollapsed and
        /// then MainMenuLangExpand are both sent. This method only ever sets ExpandLang to true.
        /// </summary>
        public void MakeExpand()
        {
            if (ViewModel.IsExpandLeft)
            {
                CacheService.Current.ExpandLang = true;
                AnimationHelper.ExpandScaleStoryboard(leftBR, 1).Begin();
                MessageBase.Notify("MainMenuLangExpand", "");
                return;
            }
            else
            {
                AnimationHelper.ExpandScaleStoryboard(leftBR, 0).Begin();
                MessageBase.Notify("MainMenuLangCollapsed", "");
            }

            if (ViewModel.IsExpandRight)
            {
                CacheService.Current.ExpandLang = true;
                AnimationHelper.ExpandScaleStoryboard(rightBR, 1).Begin();
                MessageBase.Notify("MainMenuLangExpand", "");
            }
            else
            {
                AnimationHelper.ExpandScaleStoryboard(rightBR, 0).Begin();
                MessageBase.Notify("MainMenuLangCollapsed", "");
            }
        }

        private void RepeatMove()
        {
            CaculateMove();
        }

        /// <summary>
        /// Scales polygon0 in and invokes Complete when the storyboard finishes; Complete must not
        /// be null.
        /// </summary>
        void ShowHit(Action Complete)
        {
            Storyboard ret = new Storyboard();
            var arorw = arrow0;
            var polygon = polygon0;

            var DoubleAniX1 = AnimationHelper.BuildDoubleAnimationUsingKeyFrames("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleX)", polygon, new List<string>
            {
                "0,0",
                "0.3,1",
                "1,1"
            });

            var DoubleAniY1 = AnimationHelper.BuildDoubleAnimationUsingKeyFrames("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleY)", polygon, new List<string>
            {
                "0,0",
                "0.3,1",
                "1,1"
            });

            ret.Children.Add(DoubleAniX1);
            ret.Children.Add(DoubleAniY1);

            StoryBoardHelper.CompletedAction(ret, () =>
            {
                Complete.Invoke();
            });

            ret.Begin();
        }

        /// <summary>
        /// Counterpart of ShowHit on polygon0, with its own keyframe lists, then invokes Complete.
        /// </summary>
        void HideHit(Action Complete)
        {
            Storyboard ret = new Storyboard();
            var arorw = arrow0;
            var polygon = polygon0;

            var DoubleAniX1 = AnimationHelper.BuildDoubleAnimationUsingKeyFrames("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleX)", polygon, new List<string>
            {
                "0.3,0",
                "0,1"
            });

            var DoubleAniY1 = AnimationHelper.BuildDoubleAnimationUsingKeyFrames("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleY)", polygon, new List<string>
            {
                "0.3,0",
                "0,1"
            });

            ret.Children.Add(DoubleAniX1);
            ret.Children.Add(DoubleAniY1);

            StoryBoardHelper.CompletedAction(ret, () =>
            {
                Complete.Invoke();
            });

            ret.Begin();
        }

        private void Storyboard_Completed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears ShowSplitTranslatedInfo once its storyboard has finished.
        /// </summary>
        private void ShowSplit_Completed(object sender, EventArgs e)
        {
            ViewModel.ShowSplitTranslatedInfo = false;
        }

        /// <summary>
        /// A click on the mask dismisses the guide only after one full cycle has played.
        /// </summary>
        private void maskGuide_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (hasRepeatOneGuide)
            {
                HideDemoGuide();
            }
        }

        private void callout_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on a worker thread when the context menu opens. Each item in the translated-path
        /// and export-path submenus is flagged by whether the file named before the first '|' in
        /// its Tag exists. The last item is always marked as existing, so a submenu that is present
        /// needs at least one item for Last to succeed.
        /// </summary>
        private async void ContextMenu_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            await Task.Run(() =>
            {
                var openTransPath = ViewModel.Menus.FirstOrDefault(T => T.Tag.ToString() == "opentransPath");
                var openExportPath = ViewModel.Menus.FirstOrDefault(T => T.Tag.ToString() == "openexportPath");
                if (openTransPath != null && openTransPath.Items != null)
                {
                    openTransPath.Items.Where(t => !File.Exists(t.Tag.ToString().Split('|')[0])).ToList().ForEach(t => { t.IsNotTargetExists = true; });
                    openTransPath.Items.Where(t => File.Exists(t.Tag.ToString().Split('|')[0])).ToList().ForEach(t => { t.IsNotTargetExists = false; });
                    openTransPath.Items.Last().IsNotTargetExists = false;
                }
                if (openExportPath != null && openExportPath.Items != null)
                {
                    openExportPath.Items.Where(t => !File.Exists(t.Tag.ToString().Split('|')[0])).ToList().ForEach(t => { t.IsNotTargetExists = true; });
                    openExportPath.Items.Where(t => File.Exists(t.Tag.ToString().Split('|')[0])).ToList().ForEach(t => { t.IsNotTargetExists = false; });
                    openExportPath.Items.Last().IsNotTargetExists = false;
                }
            });
        }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void BorderEx_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Caps the panel width at 200 for one DomainType value.
        /// </summary>
        private void WrapPanel_Loaded(object sender, RoutedEventArgs e)
        {
            if (CacheService.Current.DomainType == DomainType.Europarl.ToString())
            {
                (sender as WrapPanel).MaxWidth = 200;
            }
        }
        private void OpenFileClick(object sender, RoutedEventArgs e)
        {
            ViewModel.OpenTransFile();
        }
        private void OpenDirClick(object sender, RoutedEventArgs e)
        {
            ViewModel.OpenTransDir();
        }

        private void Cmbr_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void Button_Click_7(object sender, RoutedEventArgs e)
        {
            LocalHelper.ShowView(ViewType.MailHelper);
        }

        private void Button_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void Button_Click_6(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("!");
        }

        /// <summary>
        /// Snapshots of the guide's container grids and file grids, refreshed at the start of each
        /// CaculateMove.
        /// </summary>
        List<Grid> Containers;

        List<Grid> Elements;

        /// <summary>
        /// One cycle of the guide animation. It draws a random order of container indices,
        /// redrawing while the order starts where the last cycle ended. The arrow visits the first
        /// four containers of that order and the hint scales in. The arrow and the file in the
        /// fourth container then move to target, and the hint scales out. After 2 s the file
        /// returns and the arrow goes back, and the cycle repeats unless HideDemoGuide stopped it.
        /// GRLocation needs at least four Grid children and GRFile enough to cover the fourth
        /// index.
        /// </summary>
        private void CaculateMove()
        {
            Containers = GRLocation.Children.Cast<Grid>().ToList();
            Elements = GRFile.Children.Cast<Grid>().ToList();

            Random random = new Random();

            var count = Containers.Count;

            List<int> Indexs = new List<int>();

            RamdomIndex(random, count, Indexs);

            while (true)
            {
                if (SBINT != Indexs[0])
                {
                    break;
                }
                else
                {
                    Indexs = new List<int>();
                    RamdomIndex(random, count, Indexs);
                }
            }

            var sbs = new List<Storyboard>();

            var aa = string.Join(",", Indexs.Select(t => t.ToString()));
            if (SBINT == Indexs[0])
            {
                MessageBox.Show("SBINT == Indexs[0]");
                return;
            }

            // Each leg starts the next from its completion, so the arrow's moves run strictly one
            // after another.
            var sb = AnimationHelper.GetToTargetElementPath(arrowGrid, Containers[Indexs[0]], demoGrid2);
            StoryBoardHelper.CompletedAction(sb, () =>
            {
                var sb1 = AnimationHelper.GetToTargetElementPath(arrowGrid, Containers[Indexs[1]], demoGrid2);
                StoryBoardHelper.CompletedAction(sb1, () =>
                {


                    var sb2 = AnimationHelper.GetToTargetElementPath(arrowGrid, Containers[Indexs[2]], demoGrid2);
                    StoryBoardHelper.CompletedAction(sb2, () =>
                    {


                        var sb3 = AnimationHelper.GetToTargetElementPath(arrowGrid, Containers[Indexs[3]], demoGrid2);
                        StoryBoardHelper.CompletedAction(sb3, () =>
                        {

                            ShowHit(
                            () =>
                            {
                                // The arrow and the file move toward target together; only the
                                // file's move drives what follows.
                                AnimationHelper.GetToTargetElementPath(arrowGrid, target, demoGrid2).Begin(arrowGrid);

                                var sb4 = AnimationHelper.GetToTargetElementPath(Elements[Indexs[3]], target, demoGrid2);
                                sb4.Completed += (la, st) =>
                                {
                                    HideHit(() =>
                                    {
                                        PrismAsyncHelper.DelayAction(new Action(() =>
                                        {
                                            AnimationHelper.GetToTargetElementPath(Elements[Indexs[3]], Containers[Indexs[3]], demoGrid2).Begin(Elements[Indexs[3]]);
                                            var sb5 = AnimationHelper.GetToTargetElementPath(arrowGrid, Containers[Indexs[3]], demoGrid2);
                                            StoryBoardHelper.CompletedAction(sb5, () =>
                                            {
                                                // The stop flag is read here, at the end of a cycle,
                                                // so a running cycle always completes.
                                                if (!stopRepeatGiude)
                                                {
                                                    hasRepeatOneGuide = true;
                                                    RepeatMove();
                                                }
                                                else
                                                {
                                                    GRLocation.Children.Clear();
                                                    GRFile.Children.Clear();
                                                }
                                            });
                                            sb5.Begin(arrowGrid);
                                        }),2);
                                    });
                                };
                                sb4.Begin(Elements[Indexs[3]]);
                            });

                        }).Begin(arrowGrid);

                    }).Begin(arrowGrid);

                }).Begin(arrowGrid);

            }).Begin(arrowGrid);

            // Recorded as soon as the chain starts, not when it ends; the next call compares
            // against this cycle's final container.
            SBINT = Indexs[3];
        }

        /// <summary>
        /// Fills Indexs with count distinct values from [0, count) by rejection sampling, which
        /// gives a random permutation; for count 4 a result could be 2, 0, 3, 1. Indexs must be
        /// empty on entry.
        /// </summary>
        private void RamdomIndex(Random random, int count, List<int> Indexs)
        {
            for (int i = 0; i < count; i++)
            {
                var randomIndex = random.Next(0, count);
                if (Indexs.Any(t => t == randomIndex))
                {
                    do
                    {
                        randomIndex = random.Next(0, count);
                    }
                    while (Indexs.Any(t => t == randomIndex));

                    Indexs.Add(randomIndex);

                }
                else
                {
                    Indexs.Add(randomIndex);
                }
            }
        }

        private void Button_Click_4(object sender, RoutedEventArgs e)
        {

            ShowGuideDemoRepeat();
        }

        /// <summary>
        /// Plays ShowDemoGuide once, then shows the mask and the callout and starts the
        /// CaculateMove loop. The handler removes itself, so repeated calls never stack it. A
        /// SepicalLang starting with ko widens the callout to 325.
        /// </summary>
        private void ShowGuideDemoRepeat()
        {
            Storyboard ShowDemoGuide = Resources["ShowDemoGuide"] as Storyboard;
            EventHandler onCompleted = null;
            onCompleted = (SS, EE) =>
            {
                ShowDemoGuide.Completed -= onCompleted;
                if (CacheService.Current.SepicalLang.ToLower().StartsWith("ko"))
                {
                    callout.Width = 325d;
                }
                maskGuide.Visibility = Visibility.Visible;
                Storyboard sbCallOut = Resources["CallOutSb"] as Storyboard;
                sbCallOut.Begin();
                RepeatMove();
            };
            ShowDemoGuide.Completed += onCompleted;
            ShowDemoGuide.Begin();

        }

        private void Button_Click_5(object sender, RoutedEventArgs e)
        {
            HideDemoGuide();
        }

        /// <summary>
        /// Stops the loop after its current cycle, hides the mask and plays the HideDemoGuide
        /// resource, whose completion makes the logo clickable again.
        /// </summary>
        private void HideDemoGuide()
        {
            stopRepeatGiude = true;
            maskGuide.Visibility = Visibility.Hidden;

            Storyboard ret = Resources["HideDemoGuide"] as Storyboard;
            ret.Completed += HideDemoGuide_Completed;
            ret?.Begin();
        }

        private void HideDemoGuide_Completed(object sender, EventArgs e)
        {
            startlogogrid_Outer.IsHitTestVisible = true;
        }

        /// <summary>
        /// Clicking the demo mask hides the guide at once, without the hasRepeatOneGuide check in
        /// maskGuide_MouseDown.
        /// </summary>
        private void demoMask_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Button_Click_5(null, null);
        }

        /// <summary>
        /// True when any open window is owned by this control's window; HandleDropFiles refuses
        /// drops in that case.
        /// </summary>
        private bool IsModelNow()
        {
            var ret = System.Windows.Application.Current.Windows.OfType<Window>().Any(X => X.Owner == Window.GetWindow(this));

            return ret;
        }

        /// <summary>
        /// The drop handler only unlocks the app and sets isStartDrop. The real work is posted to
        /// the dispatcher so the drop callback can return first. isStartDrop is cleared in finally
        /// even if processing throws, and the "End" log line is written before processing runs.
        /// </summary>
        private void File_Drop(object sender, DragEventArgs e)
        {
            Client.Base.ModelBase.LockHelper.LockInfo.IsLockApp = false;
            Log.Info("File_Drop Start！", null);
            isStartDrop = true;
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                try
                {
                    HandleDropFiles(e);
                }
                finally
                {
                    isStartDrop = false;
                }
            }));
            Log.Info("File_Drop End！", null);
        }

        /// <summary>
        /// Validation chain for a drop. An owned window or a running translation stops it with a
        /// message. Each dropped path becomes a FileInfo, and a path that cannot be converted
        /// rejects the whole drop. More than one resulting file goes to batch translation and a
        /// single file to the single-file path; no usable file shows the unsupported-type message.
        /// </summary>
        void HandleDropFiles(DragEventArgs e)
        {
            if (IsModelNow())
            {
                ViewModel.IsOverOnMenu = false;
                RequestViewHelper.Info(LangHelper.Language.StringView_PlWaitCurrentOP, null);
                return;
            }

            // Shift is read when the deferred work runs, not at the moment of the drop; holding it
            // requests the options dialog in HandleSingleTrans.
            var shift = Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);

            ViewModel.IsOverOnMenu = false;

            if (CacheService.Current.IsTranslating)
            {
                RequestViewHelper.Info(LangHelper.Language.StringMsg_Translating, null);
                return;
            }

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Split pages and secret level from a previous translation are cleared before this
                // drop is processed.
                CacheService.Current.SplitPages = null;
                CacheService.Current.MISecret = string.Empty;
                var file = (e.Data.GetData(DataFormats.FileDrop) as Array).Cast<string>().Select(str =>
                {
                    try
                    {
                        return new FileInfo(str);
                    }
                    catch
                    {
                        return null;
                    }
                }).ToList();

                if (file.Count != file.Where(x => x != null).Count())
                {
                    RequestViewHelper.Info(LangHelper.Language.StringCode_ContainsBadFiles, null);
                    return;
                }

                //计算最大文件数量
                string batchMaxCount = System.Configuration.ConfigurationManager.AppSettings["BatchMaxCount"];
                int batchMaxCountInt = 0;
                // A missing BatchMaxCount setting also fails the parse, so no drop is accepted
                // until it is configured.
                if (!int.TryParse(batchMaxCount, out batchMaxCountInt))
                {
                    RequestViewHelper.Info("BatchMaxCount Error!", null);
                    return;
                }

                if (CacheService.Current.IsOffVersion)
                {
                    // The off-version removes the count limit entirely.
                    batchMaxCountInt = int.MaxValue;
                }

                var files = GetFiles(file, batchMaxCountInt);
                if (files.Any())
                {
                    if (files.Count > 1)
                    {
                        // Empty files in a batch need confirmation, and the batch runs only if the
                        // user confirms.
                        if (files.Any(X => new FileInfo(X).Length == 0))
                        {
                            RequestViewHelper.Confirm(LangHelper.Language.StringCode_BatchTipsNullFileInclude, () =>
                            {
                                HandleBatchFiles(files);
                            });
                        }
                        else
                        {
                            HandleBatchFiles(files);
                        }

                    }
                    else
                    {
                        // A single file needs an extension. For C:\docs\report.docx, fileType is
                        // docx and shortFileName is \report.docx, because the substring starts at
                        // the last backslash and TrimEnd removes only a trailing one.
                        var filename = files.Single();
                        if (filename.LastIndexOf('.') == -1)
                        {
                            RequestViewHelper.Info(LangHelper.Language.StringMsg_NotSupportFileType, null);
                            ViewModel.IsOverOnMenu = false;
                            return;
                        }
                        string fileType = filename.Substring(filename.LastIndexOf('.')).ToLower().TrimStart('.');
                        string shortFileName = filename.Substring(filename.LastIndexOf('\\')).TrimEnd('\\');

                        if (Core.ClientService.DataContract.FileValidate.ValidateFileForTranslate(filename) == false)
                        {
                            ReturnTranslate(ReturnTranslateType.StringMsg_NotSupportFileType);
                            return;
                        }

                        // Zero-length single files are refused outright, unlike batches, where
                        // they can be confirmed.
                        var fi = new FileInfo(filename);
                        if (fi.Length == 0)
                        {
                            RequestViewHelper.Info(LangHelper.Language.StringMsg_DropNullFile, null);
                            ViewModel.IsOverOnMenu = false;
                            return;
                        }

                        // With a page-based bilingual mode, every type except ppt, pptx, xls and
                        // xlsx needs the user to confirm a warning naming the current mode and the
                        // file type before translation continues.
                        var flag = (CacheService.Current.DoubleLangEnum == DoubleLangEnum.BeforePage
                            || CacheService.Current.DoubleLangEnum == DoubleLangEnum.AfterPage)
                            && (fileType.ToLower() != "ppt"
                            && fileType.ToLower() != "pptx")
                            && fileType.ToLower() != "xls"
                            && fileType.ToLower() != "xlsx";
                        if (flag)
                        {
                            string notice = string.Format(LangHelper.Language.StringLabel_DoubleLangWarningWithNotSupport, GetEBilingualTypeString(), fileType);
                            RequestViewHelper.Confirm(notice, () =>
                            {
                                HandleSingleTrans(shift, filename, fileType, shortFileName);
                            });
                        }
                        else
                        {
                            HandleSingleTrans(shift, filename, fileType, shortFileName);
                        }
                    }
                }
                else
                {
                    RequestViewHelper.Info(LangHelper.Language.StringMsg_NotSupportFileType, null);
                    ViewModel.IsOverOnMenu = false;
                    return;
                }
            }
            else
            {
                RequestViewHelper.Info(LangHelper.Language.StringCode_ContainsBadFiles, null);
                ViewModel.IsOverOnMenu = false;
            }
        }

        /// <summary>
        /// Whatever the argument, it shows the unsupported-type message and clears hover.
        /// </summary>
        void ReturnTranslate(ReturnTranslateType returnTranslateType)
        {
            string ret = string.Empty;
            switch (returnTranslateType)
            {
                case ReturnTranslateType.StringMsg_DropNullFile:
                    ret = LangHelper.Language.StringMsg_DropNullFile;
                    break;
                case ReturnTranslateType.StringCode_ContainsBadFiles:
                    break;
                case ReturnTranslateType.StringMsg_NotSupportFileType:
                    break;
                default:
                    break;
            }
            RequestViewHelper.Info(LangHelper.Language.StringMsg_NotSupportFileType, null);
            ViewModel.IsOverOnMenu = false;
        }

        public enum ReturnTranslateType
        {
            StringMsg_DropNullFile,
            StringCode_ContainsBadFiles,
            StringMsg_NotSupportFileType,
        }

        /// <summary>
        /// Directly dropped files that pass FileValidate come first, followed by every validating
        /// file under each dropped directory, searched recursively. A directory that cannot be read
        /// is logged and adds nothing. Nulls and duplicate strings are removed and the list is cut
        /// to batchcount; with batchcount 2, only the first two paths survive.
        /// </summary>
        static List<string> GetFiles(List<FileInfo> fileArray, int batchcount)
        {
            return fileArray.Where(@file =>
                        Core.ClientService.DataContract.FileValidate.ValidateFileForTranslate(
                            @file.FullName)).Select(t => t.FullName)
                            .Concat(
                                fileArray.Where(@file => (@file.Attributes & FileAttributes.Directory) == FileAttributes.Directory).ToList()
                                    .SelectMany(@file =>
                                    {
                                        try
                                        {
                                            return Directory.GetFiles(@file.FullName, "*.*",
                                                SearchOption.AllDirectories).Where(X =>
                                                        Core.ClientService.DataContract.FileValidate
                                                            .ValidateFileForTranslate(X))
                                                    .Select(X => X);
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.Info("GetFiles->" + ex.Message, null);
                                            return Enumerable.Empty<string>();
                                        }
                                    }))
                            .Where(X => X != null).Distinct().Take(batchcount).ToList();
        }


        /// <summary>
        /// Earlier options are cleared first so they cannot carry over into this file. With Shift
        /// held and a PDF, image or Word file, the options dialog supplies split pages, output type
        /// and secret level before HandleTrans runs. Otherwise SingleTrans takes over.
        /// </summary>
        private void HandleSingleTrans(bool shift, string fileName, string fileType, string shortFileName)
        {
            RestShiftSet();

            var shiftType = GetSingleShiftType(shortFileName);
            CacheService.Current.ShiftType = shiftType;
            Log.Info("shiftType->" + Path.GetExtension(shortFileName) + shiftType.ToString(), null);

            if (shift && shiftType != ShiftType.None)
            {
                ViewModel.IsOverOnMenu = false;
                LocalHelper.ShowShiftView(new Action<ShiftRetModel>(ret =>
                {
                    CacheService.Current.SplitPages = ret.SplitPages;
                    CacheService.Current.TranslateSelectFileType = ret.OutputType;
                    CacheService.Current.MISecret = ret.SecretLevel;
                    HandleTrans(fileName, fileType, shortFileName);
                }), null);
            }
            else
            {
                SingleTrans(fileName, fileType, shortFileName);
            }
        }

        private static void RestShiftSet()
        {
            CacheService.Current.TranslateSelectFileType = Core.Model.TgtFileTypeForPdfOrImage.WORD;
            CacheService.Current.SplitPages = null;
            CacheService.Current.MISecret = null;
        }

        /// <summary>
        /// An unlimited off-version asks for a secret level first and translates from that
        /// callback; any other build translates straight away.
        /// </summary>
        private void SingleTrans(string fileName, string fileType, string shortFileName)
        {
            ViewModel.IsOverOnMenu = false;
            if (CacheService.Current.IsOffVersion)
            {
                if (CacheService.Current.OffType == OffType.Unlimited)
                {
                    LocalHelper.ShowSecretSingle(new Action<string>(str =>
                    {
                        CacheService.Current.MISecret = str;

                        HandleTrans(fileName, fileType, shortFileName);
                    }), null);
                    return;
                }
            }
            HandleTrans(fileName, fileType, shortFileName);
        }

        /// <summary>
        /// PDF wins over image, and image over Word; the extension comparison ignores case, so .PNG
        /// gives Image.
        /// </summary>
        private ShiftType GetSingleShiftType(string shortFileName)
        {
            var pdf = Path.GetExtension(shortFileName).ToLower() == ".pdf";

            var image = isImage(Path.GetExtension(shortFileName));

            var word = IsWord(Path.GetExtension(shortFileName));

            ShiftType ret = pdf ? ShiftType.Pdf : image ? ShiftType.Image : word ? ShiftType.Word : ShiftType.None;

            return ret;
        }

        /// <summary>
        /// Maps the bilingual mode to its label for the warning in HandleDropFiles; unmatched
        /// values get the None label.
        /// </summary>
        string GetEBilingualTypeString()
        {
            switch (CacheService.Current.DoubleLangEnum)
            {
                case DoubleLangEnum.CloseDoubleLang:
                    return LangHelper.Language.StringMenu_EBilingualTypeNone;
                case DoubleLangEnum.BeforeParagraph:
                    return LangHelper.Language.StringMenu_EBilingualTypeCrossParagraphAndSourceFirst;
                case DoubleLangEnum.AfterParagraph:
                    return LangHelper.Language.StringMenu_EBilingualTypeCrossParagraphAndDestinationFirst;
                case DoubleLangEnum.BeforeSentence:
                    return LangHelper.Language.StringMenu_EBilingualTypeCrossSentenceAndSourceFirst;
                case DoubleLangEnum.AfterSentence:
                    return LangHelper.Language.StringMenu_EBilingualTypeCrossSentenceAndDestinationFirst;
                case DoubleLangEnum.BeforePage:
                    return LangHelper.Language.StringMenu_EBilingualTypeCrossPageAndSourceFirst;
                case DoubleLangEnum.AfterPage:
                    return LangHelper.Language.StringMenu_EBilingualTypeCrossPageAndDestinationFirst;
                default:
                    return LangHelper.Language.StringMenu_EBilingualTypeNone;
            }
        }

        /// <summary>
        /// The limit is parsed again only for the message text, and a parse failure shows 0. Unless
        /// the user has turned the tips off, or this is the off-version, an info dialog is shown
        /// first and the batch starts from its callback. The bool action stores the user's choice
        /// for later drops.
        /// </summary>
        private void HandleBatchFiles(List<string> files)
        {
            //计算最大文件数量
            string batchMaxCount = System.Configuration.ConfigurationManager.AppSettings["BatchMaxCount"];
            int batchMaxCountInt = 0;
            int.TryParse(batchMaxCount, out batchMaxCountInt);

            var ret = ViewModel.LocalClientService.GetIsShowBatchTips();
            if (!ret && !CacheService.Current.IsOffVersion)
            {
                string notice = string.Format(LangHelper.Language.StringCode_BatchTipsHeader, batchMaxCountInt,
                 LangHelper.Language.StringMenu_EBilingualTypeCrossPageAndSourceFirst, LangHelper.Language.StringMenu_EBilingualTypeCrossPageAndDestinationFirst);


                RequestViewHelper.Info(notice,
                () =>
                {
                    HandleBatchTrans(files.ToArray());
                }, null, MessageType.MainWindowOpenBatch, new Action<bool>(bo => ViewModel.LocalClientService.SetIsShowBatchTips(bo)), ret);
            }
            else
            {
                HandleBatchTrans(files.ToArray());
            }
        }

        /// <summary>
        /// A missing or non-bool TranslateLarge setting yields false instead of throwing.
        /// </summary>
        static bool GetTranslateLarge()
        {
            try
            {
                var ret = System.Configuration.ConfigurationManager.AppSettings["TranslateLarge"];
                return bool.Parse(ret);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Asks for an output type and a page split through CallSelectTransTypeRequest. One
        /// returned item is either the file type or the split count; two items are the type and
        /// then the split. A split of 0 is stored as none. On the unlimited off-version the secret
        /// level comes from the result's Tag. HandleTrans runs only when the dialog is confirmed.
        /// </summary>
        private void HandleSepicelTrans(string fileName, string fileType, string shortFileName)
        {
            string title = LangHelper.Language.StringMsg_PleaseWait;
            ViewModel.CallSelectTransTypeRequest.Raise(
                                             new CallBackNotification
                                             {
                                                 Title = title,
                                                 Content = new SelectPdfToTypeViewModel(),
                                                 MessageTag = "SelectPdf"
                                             },
                                          r =>
                                          {
                                              if (r.Confirmed)
                                              {
                                                  if (r.CallBackItems != null)
                                                  {
                                                      if (r.CallBackItems.Count() == 1)
                                                      {
                                                          if (r.CallBackItems.ToList()[0] is KeyValueModel<int, FileTypeV2Model>)
                                                          {
                                                              var t = r.CallBackItems.ToList()[0] as KeyValueModel<int, FileTypeV2Model>;
                                                              CacheService.Current.TranslateSelectFileType = t.Value.FileType;
                                                              CacheService.Current.SplitPages = null;
                                                          }
                                                          else if (r.CallBackItems.ToList()[0] is int)
                                                          {
                                                              CacheService.Current.SplitPages = (int)r.CallBackItems.ToList()[0];
                                                          }
                                                      }
                                                      else if (r.CallBackItems.Count() == 2)
                                                      {
                                                          var w = r.CallBackItems.ToList()[0] as KeyValueModel<int, FileTypeV2Model>;
                                                          CacheService.Current.TranslateSelectFileType = w.Value.FileType;
                                                          CacheService.Current.SplitPages = CacheService.Current.SplitPages = (int)r.CallBackItems.ToList()[1];
                                                      }
                                                  }

                                                  if (CacheService.Current.SplitPages == 0)
                                                  {
                                                      CacheService.Current.SplitPages = null;
                                                  }
                                                  if (CacheService.Current.SplitPages == null)
                                                  {
                                                      var opc = new FileInfo(fileName);
                                                  }

                                                  if (CacheService.Current.IsOffVersion)
                                                  {
                                                      if (CacheService.Current.OffType == OffType.Unlimited)
                                                      {
                                                          CacheService.Current.MISecret = r.Tag?.ToString();
                                                      }
                                                  }

                                                  HandleTrans(fileName, fileType, shortFileName);
                                              }
                                          }
                                                 );
        }


        private bool IsWord(string name)
        {
            List<string> exts = new List<string>()
            {
                ".doc",
                ".docx"
            };

            return exts.Any(T => T.ToLower() == name?.ToLower());
        }

        /// <summary>
        /// The entries are title case, but both sides are lower-cased before comparing, so case
        /// never matters; a null name matches nothing.
        /// </summary>
        private bool isImage(string name)
        {
            List<string> exts = new List<string>()
            {
                ".Jpg",
                ".Jpeg",
                ".Png",
                ".Gif",
                ".Bmp",
                ".Tif",
                ".Jfif",
                ".Tiff",
                ".Jp2"
            };

            return exts.Any(T => T.ToLower() == name?.ToLower());
        }

        /// <summary>
        /// Output goes to the TranslatePath table entry, and languages come from the current user's
        /// configuration, looked up by lower-cased user name. The off-version always targets Auto.
        /// Enum.Parse throws if a stored code is not a LanguageType name. The source path, output
        /// folder and both languages are published together as StartTranslate.
        /// </summary>
        private void HandleTrans(string fileName, string fileType, string shortFileName)
        {
            string tragetFolderPath = Client.Service.WcfService.LocalClientService.GetDicStrsTableData("TranslatePath", null);

            var dd = ViewModel.LocalClientService.GetUserConfiguration((X, Y) => X == CacheService.Current.User.UserName.ToLower());
            string selectPath = tragetFolderPath;
            string SourceLanguageCode = dd.SoureLangCode;
            string TargetLanguageCode = CacheService.Current.IsOffVersion ? LanguageType.Auto.ToString() : dd.TargetLangCode;

            Log.Debug("HandleTransFile!-> 01", null);
            SourcePath = fileName;
            TargetPath = tragetFolderPath;
            MessageBase.NotifyObject("StartTranslate", (SourcePath, TargetPath,
                      (LanguageType)Enum.Parse(typeof(LanguageType), SourceLanguageCode),
                      (LanguageType)Enum.Parse(typeof(LanguageType), TargetLanguageCode)));
        }

        /// <summary>
        /// On the unlimited off-version the files go to the secret-level dialog and no
        /// StartBatchTranslate message is published here. Otherwise the languages are resolved as
        /// in HandleTrans and the file array is published.
        /// </summary>
        private void HandleBatchTrans(string[] files)
        {
            if (CacheService.Current.IsOffVersion)
            {
                if (CacheService.Current.OffType == OffType.Unlimited)
                {
                    LocalHelper.ShowSecretMulti(files.ToList(), new Action(() =>
                    {
                    }), null);
                    return;
                }
            }


            var dd = ViewModel.LocalClientService.GetUserConfiguration((X, Y) => X == CacheService.Current.User.UserName.ToLower());
            string SourceLanguageCode = dd.SoureLangCode;
            string TargetLanguageCode = CacheService.Current.IsOffVersion ? LanguageType.Auto.ToString() : dd.TargetLangCode;

            MessageBase.NotifyObject("StartBatchTranslate", (files,
                      (LanguageType)Enum.Parse(typeof(LanguageType), SourceLanguageCode),
                      (LanguageType)Enum.Parse(typeof(LanguageType), TargetLanguageCode)));
        }
    }
}
