/*
 * Code-behind for a WPF menu control that drives its MainMenuViewModel from clicks, storyboards
 * and event-aggregator messages. On Loaded it caches the TransitionPresenter, subscribes its
 * message handlers, whose tokens are stored in the view model, and copies file state from the
 * presenter's content and view model. Clicks and HandleMenu switch the view model's IsExpandMenu,
 * IsExpandLeft and IsExpandRight flags after a short DelayAction. Translation messages play the
 * HideFourMenu storyboard first and run ToTranslateCommand only when it completes. Offline builds
 * skip online-only paths and set up the static BuildWaterButtonsBehavior callbacks.
 */
#pragma warning disable 618

namespace Client.Modules.LoginV2.Views
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Interactivity;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    using System.Windows.Threading;
    using Client.Common.Base;
    using Client.Common.Transition;
    using Client.Controls.AnimationHelper;
    using Client.Controls.Attched;
    using Client.Controls.Base;
    using Client.Controls.Controls;
    using Client.EntityModels.Enums;
    using Client.Modules.LoginV2.ViewModels;
    using Client.Service.StaticService;
    using Client.Common.ViewModel;
    using Client.MapModels;

    /// <summary>
    ///     Interaction logic for MainMenu.xaml
    /// </summary>
    public partial class MainMenu : UserControl
    {
        #region Constructors and Destructors

        /// <summary>
        /// Besides InitializeComponent, wires the Loaded and Unloaded events that set up and tear
        /// down the message subscriptions.
        /// </summary>
        public MainMenu()
        {
            InitializeComponent();
            this.Loaded += MainMenu_Loaded;
            // Subscribed after MainMenu_Loaded, so it is attached second on each Loaded event.
            this.Loaded += JoinViewModel;
            this.Unloaded += MainMenu_Unloaded;
        }

        /// <summary>
        /// Lets the view model run its own unload logic; it assumes DataContext is a ViewModelBase.
        /// </summary>
        private void MainMenu_Unloaded(object sender, RoutedEventArgs e)
        {
            (DataContext as ViewModelBase).UnLoadedAction();
            //This Is Offline
            if (CacheService.Current.IsOffVersion)
            {
                if (CacheService.Current.OffType == OffType.Self)
                {
                    // isInit is static on BuildWaterButtonsBehavior, so clearing it affects every
                    // user of that behaviour. It is cleared only in offline builds whose OffType
                    // is Self.
                    BuildWaterButtonsBehavior.isInit = false;
                }
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Set in MainMenu_Loaded from the first behaviour on root; until then it is null, and the
        /// IsHasFile callback then skips deferring a true value.
        /// </summary>
        private TransitionPresenter TransitionPresenter;

        /// <summary>
        /// Index 0 to 3 of the storyboard last played by HandleHasFile, starting at 0; HandleNoFile
        /// reads it to play the matching reverse storyboard.
        /// </summary>
        private int StoryIntSeed;

        #endregion

        #region Public Methods

        /// <summary>
        /// Depth-first search that returns the first descendant of type childItem. Each child is
        /// tested before its own subtree is searched, and that subtree is fully searched before the
        /// next sibling. Returns null when nothing matches, including for an element with no
        /// children.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj) where childItem : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                {
                    return (childItem)child;
                }
                var childOfChild = FindVisualChild<childItem>(child);
                if (childOfChild != null)
                {
                    return childOfChild;
                }
            }
            return null;
        }

        /// <summary>
        /// Subscribes action to the named message. The returned token is added by ref to the
        /// SubscriptionTokens of the current DataContext, so DataContext must already be a
        /// ViewModelBase when this is called.
        /// </summary>
        private void Register(string message, Action<MessageEventArg> action, bool keepAlive)
        {
            MessageEventExtessions.Register(
                EventAggregatorHelper.EventAggregator.GetEvent<MessageEvent>().Subscribe(message, action, keepAlive),
                ref (DataContext as ViewModelBase).SubscriptionTokens);
        }

        private void Init()
        {
            // Every registration here passes keepAlive as true.
            this.Register("ShowTranslateSet", Arg => { ShowTranslateSet(); }, true);

            //重新发起翻译
            this.Register("NewStartTranslate", (Arg) =>
            {
                // The completed handler removes itself once it has run, so each message reacts to
                // only one run of the shared HideFourMenu resource. Without this, handlers from
                // earlier messages would stay attached and fire again on every later Begin.
                var sb1 = this.Resources["HideFourMenu"] as Storyboard;
                EventHandler completed = null;
                completed = async (sender2, e2) =>
                {
                    //解决登录之前先翻译了，再登录viewModel 不一致的问题
                    var login = FindVisualChild<Login>(System.Windows.Application.Current.MainWindow);
                    // When no Login control is found under the main window, the reset is skipped.
                    if (login != null)
                    {
                        var loginViewModel = login.DataContext as LoginViewModel;
                        if (loginViewModel != null)
                        {
                            loginViewModel.MenuModel = new UITransModel();
                        }
                    }
                    sb1.Completed -= completed;
                };
                sb1.Completed += completed;
                sb1.Begin();
            }, true);

            this.Register("HandleRepeatAni", (Arg) =>
            {
                // Passes this control to AnimationHelper so it can deal with the control's
                // repeating storyboards.
                AnimationHelper.HandleForeverStoryBoard(this);
            }, true);

            this.Register("MainMenuLangCollapsed", (Arg) =>
            {
            }, true);

            this.Register("MainMenuLangExpand", (Arg) =>
            {
            }, true);

            // MessageData must be a TransFileType, or the cast throws.
            this.Register("UpdateFileType", (Arg) =>
            {
                (DataContext as MainMenuViewModel).FileType = (TransFileType)Arg.MessageData;
            }, true);

            //初始翻译
            this.Register("StartTranslate", (Arg) =>
            {
                // Same one-shot pattern as NewStartTranslate: the translate command runs only
                // after HideFourMenu has finished.
                var sb = this.Resources["HideFourMenu"] as Storyboard;
                EventHandler completed = null;
                completed = (sender2, e2) =>
                {
                    var vm = DataContext as MainMenuViewModel;
                    if (vm != null)
                    {
                        // The origin is set before the command runs, so the command sees
                        // FromTransCommand for this message.
                        vm._FromTranslateType = FromTranslateType.FromTransCommand;
                        vm.ToTranslateCommand.Execute(Arg.MessageData); //直接翻译
                    }
                    sb.Completed -= completed;
                };
                sb.Completed += completed;
                sb.Begin();
            }, true);

            //文件翻译
            this.Register("StartBatchTranslate", (Arg) =>
            {
                // Identical to StartTranslate; it also sets FromTransCommand.
                var sb = this.Resources["HideFourMenu"] as Storyboard;
                EventHandler completed = null;
                completed = (sender2, e2) =>
                {
                    var vm = DataContext as MainMenuViewModel;
                    if (vm != null)
                    {
                        vm._FromTranslateType = FromTranslateType.FromTransCommand;
                        vm.ToTranslateCommand.Execute(Arg.MessageData); //直接翻译
                    }
                    sb.Completed -= completed;
                };
                sb.Completed += completed;
                sb.Begin();
            }, true);

            //批量翻译
            this.Register("StartFromFilesTranslate", (Arg) =>
            {
                var sb = this.Resources["HideFourMenu"] as Storyboard;
                EventHandler completed = null;
                completed = (sender2, e2) =>
                {
                    var vm = DataContext as MainMenuViewModel;
                    if (vm != null)
                    {
                        // The only translate message that uses FromFileTransCommand.
                        vm._FromTranslateType = FromTranslateType.FromFileTransCommand;
                        vm.ToTranslateCommand.Execute(Arg.MessageData); //直接翻译
                    }
                    sb.Completed -= completed;
                };
                sb.Completed += completed;
                sb.Begin();
            }, true);

            //更改离线请求
            this.Register("UpdateLangMenusMF", (Arg) =>
            {
                //This Is Offline
                if (CacheService.Current.IsOffVersion)
                {
                    // Only offline builds respond; online builds ignore this message.
                    if (BuildWaterButtonsBehavior.Items != null)
                    {
                        // Rebuilds the displays from the static Items, which are cast to
                        // FlagInfoVModel; nothing is rebuilt while Items is null.
                        BuildWaterButtonsBehavior.BuildWaterDisplays(BuildWaterButtonsBehavior.Items as IEnumerable<FlagInfoVModel>);
                    }

                    // Replaces any earlier callbacks. After a split both halfback elements get
                    // opacity 0.01, and after a join both go back to 0.
                    BuildWaterButtonsBehavior.SplitComplete = () => { halfback.Opacity = 0.01; halfback2.Opacity = 0.01; };
                    BuildWaterButtonsBehavior.JoinComplete = () => { halfback.Opacity = 0; halfback2.Opacity = 0; };
                }
            }, true);

            // When the presenter is missing, Init returns here, so neither the file-state copy
            // below nor the UpdateMainTranslateModeLang subscription happens.
            var tp = TpBehaviour.TransitionPresenter as TransitionPresenter;
            if (tp == null) return;
            var menuModel = tp.Content as UILogedMenuModel;
            //首次登录接受第一次打开软件设置的类型
            if (!(DataContext as MainMenuViewModel).IsHasFile)
            {
                // When the presenter's content is not a UILogedMenuModel, menuModel is null and
                // reading FileType throws; the catch then records that there is no file.
                try
                {
                    (DataContext as MainMenuViewModel).IsHasFile = (menuModel.FileType != null);
                }
                catch
                {
                    (DataContext as MainMenuViewModel).IsHasFile = (false);
                }
                // With a file, the name comes from the presenter's view model and the type from
                // the menu model. Without one, the LoginViewModel's own IsHasFile is used as a
                // fallback.
                if ((DataContext as MainMenuViewModel).IsHasFile)
                {
                    (DataContext as MainMenuViewModel).TransFileName = (tp.DataContext as ViewModelBase).TransFileName;
                    (DataContext as MainMenuViewModel).FileType = menuModel.FileType;
                }
                else
                {
                    // Casts the presenter's DataContext to LoginViewModel, so this branch expects
                    // the login view model there.
                    if ((tp.DataContext as LoginViewModel).IsHasFile)
                    {
                        (DataContext as MainMenuViewModel).IsHasFile = true;
                        (DataContext as MainMenuViewModel).TransFileName = (tp.DataContext as ViewModelBase).TransFileName;
                        (DataContext as MainMenuViewModel).FileType = (tp.DataContext as ViewModelBase).TransFileType;
                    }
                }
            }
            else
            {
                (DataContext as MainMenuViewModel).TransFileName = (tp.DataContext as ViewModelBase).TransFileName;
                (DataContext as MainMenuViewModel).FileType = (tp.DataContext as ViewModelBase).TransFileType;
            }

            //更改显示精确或快速
            this.Register("UpdateMainTranslateModeLang", (Arg) =>
            {
                // Refreshes the tbtm label by running the same handler it uses when it first
                // loads.
                this.TextBlock_Loaded(tbtm, null);
            }, true);
        }

        /// <summary>
        /// Order matters: TransitionPresenter is cached before Init, and Init registers
        /// subscriptions into the view model before the offline setup.
        /// </summary>
        private void MainMenu_Loaded(object sender, RoutedEventArgs e)
        {
            // Uses whatever behaviour is at index 0 on root, on the assumption that it is a
            // TpBehaviour.
            TransitionPresenter =
                    ((Interaction.GetBehaviors(root)[0] as TpBehaviour).TransitionPresenter) as TransitionPresenter;
            Init();
            //This Is Offline
            if (CacheService.Current.IsOffVersion)
            {
                // Repeats the offline setup done by the UpdateLangMenusMF message, so it also
                // happens on the first load.
                if (BuildWaterButtonsBehavior.Items != null)
                {
                    BuildWaterButtonsBehavior.BuildWaterDisplays(BuildWaterButtonsBehavior.Items as IEnumerable<FlagInfoVModel>);
                }

                BuildWaterButtonsBehavior.SplitComplete = () => { halfback.Opacity = 0.01; halfback2.Opacity = 0.01; };
                BuildWaterButtonsBehavior.JoinComplete = () => { halfback.Opacity = 0; halfback2.Opacity = 0; };
            }
        }

        /// <summary>
        /// Offline, the click only sets IsOffClickFromLR and returns. Online, it flags FromMenu and
        /// then opens the left panel.
        /// </summary>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (CacheService.Current.IsOffVersion)
            {
                var vm = DataContext as MainMenuViewModel;
                vm.IsOffClickFromLR = true; //标识
                return;
            }
            HandleMenusVar();
            HandleLeft();
        }

        private void Grid_MouseLeftButtonDown_2(object sender, MouseButtonEventArgs e)
        {
            if (CacheService.Current.IsOffVersion)
            {
                var vm = DataContext as MainMenuViewModel;
                vm.IsOffClickFromLR = true; //标识
                return;
            }
            //在线引擎
            HandleMenusVar();
            // Same as the left click, but opens the right panel.
            HandleRight();
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Ends the process at once with exit code 0, without the normal window-closing
            // sequence.
            Environment.Exit(0);
        }

        /// <summary>
        /// Acts as a toggle: with no panel expanded it opens the menu; with the menu open it hides
        /// the Up adorner and closes the menu. When the left or right panel is open it does
        /// nothing.
        /// </summary>
        public void HiddenAll()
        {
            var vm = DataContext as MainMenuViewModel;
            if (!vm.IsExpandMenu && !vm.IsExpandLeft && !vm.IsExpandRight)
            {
                vm.IsExpandMenu = true;
            }
            else if (vm.IsExpandMenu)
            {

                AdornerAttched.SetIsShowAdorner(Up, false);
                vm.IsExpandMenu = false;
            }
        }

        /// <summary>
        /// The flags are set after a delay of 10.0 / 1000 (0.01) passed to DelayAction, not at
        /// once. Only the left flag is left true; the adorner on Up is hidden first.
        /// </summary>
        private void HandleLeft()
        {
            var ViewModel = DataContext as MainMenuViewModel;
            PrismAsyncHelper.DelayAction(() =>
            {
                AdornerAttched.SetIsShowAdorner(Up, false);
                ViewModel.IsExpandMenu = false;
                ViewModel.IsExpandLeft = true;
                ViewModel.IsExpandRight = false;

            }, 10.0 / 1000);

        }

        /// <summary>
        /// Mirrors HandleLeft, leaving only IsExpandRight true after the same delay.
        /// </summary>
        private void HandleRight()
        {
            var ViewModel = DataContext as MainMenuViewModel;

            PrismAsyncHelper.DelayAction(() =>
            {
                AdornerAttched.SetIsShowAdorner(Up, false);
                ViewModel.IsExpandMenu = false;
                ViewModel.IsExpandRight = true;
                ViewModel.IsExpandLeft = false;

            }, 10.0 / 1000);

        }

        /// <summary>
        /// 展示主界面
        /// </summary>
        public void HandleMenu()
        {
            // When IsShowMenu is true, the menu is expanded after the delay if it is collapsed,
            // and the water buttons are shown in every case. When it is false, the menu collapses
            // at once and the water buttons are hidden.
            var ViewModel = DataContext as MainMenuViewModel;
            if (ViewModel.IsShowMenu)
            {
                if (!ViewModel.IsExpandMenu)
                {
                    PrismAsyncHelper.DelayAction(() =>
                    {
                        ViewModel.IsExpandMenu = true;
                        ViewModel.IsExpandRight = false;
                        ViewModel.IsExpandLeft = false;

                    }, 10.0 / 1000);

                }
                BuildWaterButtonsBehavior.ShowWater();

            }
            else
            {
                if (ViewModel.IsExpandMenu)
                {
                    ViewModel.IsExpandMenu = false;
                }
                BuildWaterButtonsBehavior.HideWater();
            }
        }

        /// <summary>
        /// 展示主界面
        /// </summary>
        public void HandleMenu2()
        {
            // Same as HandleMenu but never touches the water buttons, and it also hides the Up
            // adorner when it collapses the menu.
            var ViewModel = DataContext as MainMenuViewModel;
            if (ViewModel.IsShowMenu)
            {
                if (!ViewModel.IsExpandMenu)
                {
                    PrismAsyncHelper.DelayAction(() =>
                    {
                        ViewModel.IsExpandMenu = true;
                        ViewModel.IsExpandRight = false;
                        Console.WriteLine(" ViewModel.IsExpandRight = false 2");
                        ViewModel.IsExpandLeft = false;
                    }, 10.0 / 1000);
                }
            }
            else
            {
                if (ViewModel.IsExpandMenu)
                {
                    AdornerAttched.SetIsShowAdorner(Up, false);
                    ViewModel.IsExpandMenu = false;
                }
            }
        }

        private void MenuItem_Click2(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as MainMenuViewModel;
        }

        /// <summary>
        /// 切换
        /// </summary>
        public void HandleHasFile()
        {
            // Picks a storyboard index from 0 to 3 that never equals the previous one. A repeat is
            // moved up by one, except 3, which moves down. For example, with seed 1 a draw of 1
            // becomes 2, and with seed 3 a draw of 3 becomes 2.
            Random rd = new Random();
            var isform = rd.Next(0, 4);
            if (isform == StoryIntSeed) isform = isform == 3 ? isform - 1 : isform + 1;
            StoryIntSeed = isform;
            // The resource key is built from the seed, for example MenuToFile2, so resources
            // MenuToFile0 to MenuToFile3 are expected.
            var sb = this.Resources[$"MenuToFile{this.StoryIntSeed}"] as Storyboard;
            EventHandler completed = null;
            completed = (sder2, e2) =>
            {
                sb.Completed -= completed;
            };
            sb.Completed += completed;
            sb?.Begin();
        }

        /// <summary>
        /// 切换
        /// </summary>
        public void HandleNoFile()
        {
            // Plays FileToMenu with the seed last chosen by HandleHasFile, so it reverses the
            // transition that was played last.
            var sb = this.Resources[$"FileToMenu{this.StoryIntSeed}"] as Storyboard;
            EventHandler completed = null;
            completed = (sender2, e2) =>
            {
                var tp = TpBehaviour.TransitionPresenter as TransitionPresenter;
                // Once the animation ends, an UpdateTranslateFileName notification is sent only
                // when the presenter's view model has a file name and is not translating.
                if (!string.IsNullOrEmpty((tp.DataContext as ViewModelBase).TransFileName) && !(tp.DataContext as ViewModelBase).IsTranslating)
                {
                    MessageBase.NotifyObject("UpdateTranslateFileName", null);
                }
                sb.Completed -= completed;
            };
            sb.Completed += completed;
            sb?.Begin();
        }
        #endregion

        #region Normal Methods
        #region Dependency Properties

        /// <summary>
        /// Forwards changes to the view model's IsHasFile. False is forwarded at once. True waits
        /// for the next TransitionEnd of the cached presenter, through a handler that removes
        /// itself after one use.
        /// </summary>
        public static readonly DependencyProperty IsHasFileProperty =
            DependencyProperty.Register(
                nameof(IsHasFile),
                typeof(bool),
                typeof(MainMenu),
                new PropertyMetadata(false, (sender, e) =>
                {
                    if (e.NewValue != null)
                    {
                        var Menu = sender as MainMenu;
                        var vm = Menu.DataContext as MainMenuViewModel;
                        // The new value is converted to text and parsed as a bool.
                        if (bool.Parse(e.NewValue.ToString()))
                        {
                            //等待TransitionPresenter缩放完毕再改变IsHasFile
                            if (Menu.TransitionPresenter != null)
                            {
                                // When TransitionPresenter is still null, before Loaded, a true
                                // value is not forwarded to the view model.
                                RoutedEventHandler fun = null;
                                fun = (sender2, e2) =>
                                {
                                    vm.IsHasFile = bool.Parse(e.NewValue.ToString());
                                    Menu.TransitionPresenter.TransitionEnd -= fun;
                                };
                                Menu.TransitionPresenter.TransitionEnd += fun;
                            }
                        }
                        else
                        {
                            vm.IsHasFile = bool.Parse(e.NewValue.ToString());
                        }
                    }
                }));

        public static readonly DependencyProperty IsCornerProperty =
            DependencyProperty.Register(
                nameof(IsCorner),
                typeof(bool),
                typeof(MainMenu),
                new PropertyMetadata(false, (sender, e) =>
                {
                    if (e.NewValue != null)
                    {
                        var Menu = sender as MainMenu;
                        var vm = Menu.DataContext as MainMenuViewModel;
                    }
                }));

        /// <summary>
        /// CLR wrapper for IsHasFileProperty; setting it runs the callback above.
        /// </summary>
        public bool IsHasFile
        {
            get { return (bool)GetValue(IsHasFileProperty); }
            set { SetValue(IsHasFileProperty, value); }
        }

        public bool IsCorner
        {
            get { return (bool)GetValue(IsCornerProperty); }
            set { SetValue(IsCornerProperty, value); }
        }
        #endregion

        private void grback_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Offline clicks are ignored; online clicks only flag FromMenu.
        /// </summary>
        private void Down_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //This Is Offline
            if (CacheService.Current.IsOffVersion)
            {
                return;
            }

            HandleMenusVar();
        }

        /// <summary>
        /// 两个指令都会改变ToMenu
        /// </summary>
        private void HandleMenusVar()
        {
            //标记FromMenu改变回来，必须同步，否则影响TransitionPresenter.Content = Model;赋值
            var tp = TpBehaviour.TransitionPresenter as TransitionPresenter;
            // Expects the presenter's current content to be a UILogedMenuModel. The flag is set on
            // that object, so a later swap of content does not carry it over.
            var menuModel = tp.Content as UILogedMenuModel;
            menuModel.FromMenu = true;
        }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void ToolTip_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
        }

        private void logGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void Up_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Unlike the other click handlers, this one marks FromMenu even in offline builds.
            HandleMenusVar();
        }

        private void Storyboard_Completed(object sender, EventArgs e)
        {

        }


        private void ShowFourMenu_Completed(object sender, EventArgs e)
        {
            // Shows or hides the Up adorner based on the cached ShowAdorner setting.
            AdornerAttched.SetIsShowAdorner(Up, CacheService.Current.ShowAdorner);
        }

        private void Storyboard_Completed_1(object sender, EventArgs e)
        {
        }

        private void HideFourMenu_Completed(object sender, EventArgs e)
        {
            // Always hides the adorner, whatever the cached ShowAdorner setting is.
            AdornerAttched.SetIsShowAdorner(Up, false);
        }

        private void grid_Loaded_1(object sender, RoutedEventArgs e)
        {
        }

        private void logGrid_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void Logo_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as FrameworkElement).Visibility = Visibility.Visible;
        }

        private void KRLogo_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as FrameworkElement).Visibility = Visibility.Collapsed;
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Sets the short label for the current translate mode. For a mode other than Exact, Normal
        /// or OCR, the text is left as it was.
        /// </summary>
        private void TextBlock_Loaded(object sender, RoutedEventArgs e)
        {
            if (CacheService.Current.TranslateMode == TranslateMode.Exact) //精确模式
            {
                (sender as TextBlock).Text = LangHelper.Language.StringLabel_ExactTranslateShort;
            }
            else if (CacheService.Current.TranslateMode == TranslateMode.Normal)
            {
                (sender as TextBlock).Text = LangHelper.Language.StringLabel_NormalTranslateShort;
            }
            else if (CacheService.Current.TranslateMode == TranslateMode.OCR)
            {
                (sender as TextBlock).Text = LangHelper.Language.StringLabel_OCRTranslateShort;
            }
        }

        private void Up_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Only offline builds change the fill, to light grey; online builds keep the fill set in
        /// markup.
        /// </summary>
        private void UpBack1_Loaded(object sender, RoutedEventArgs e)
        {
            var path1 = sender as Path;
            if (path1 != null)
            {
                if (CacheService.Current.IsOffVersion)
                {
                    path1.Fill = Brushes.LightGray;
                }
            }
        }

        /// <summary>
        /// Asks the login view model to switch the offline language to its first flag. The two
        /// handlers below use indexes 1 and 2, so FlagLists needs at least three entries.
        /// </summary>
        private void Flagfr_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var tp = TpBehaviour.TransitionPresenter as TransitionPresenter;
            var vm = (tp.DataContext as LoginViewModel);
            if (vm != null)
            {
                vm.ChangeOffLangCommand.Execute(vm.FlagLists[0]);
            }
        }

        private void Grid_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            var tp = TpBehaviour.TransitionPresenter as TransitionPresenter;
            var vm = (tp.DataContext as LoginViewModel);
            if (vm != null)
            {
                vm.ChangeOffLangCommand.Execute(vm.FlagLists[1]);
            }
        }

        private void Grid_MouseLeftButtonDown_3(object sender, MouseButtonEventArgs e)
        {
            var tp = TpBehaviour.TransitionPresenter as TransitionPresenter;
            var vm = (tp.DataContext as LoginViewModel);
            if (vm != null)
            {
                vm.ChangeOffLangCommand.Execute(vm.FlagLists[2]);
            }
        }

        /// <summary>
        /// A right click on the mode label shows BR. The menu item and storyboard handlers below
        /// collapse it again.
        /// </summary>
        private void Tbtm_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            BR.Visibility = Visibility.Visible;
        }

        private void MenuItem_Click_1(object sender, RoutedEventArgs e)
        {
            BR.Visibility = Visibility.Collapsed;
        }

        private void Storyboard_Completed_2(object sender, EventArgs e)
        {
            BR.Visibility = Visibility.Collapsed;
        }

        private void Mode1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Broadcasts the mode change as a string message and does not change CacheService
            // here. This view's label refreshes only when an UpdateMainTranslateModeLang message
            // arrives.
            MessageBase.Notify("ChangeTranslateMode", "normalmode");
        }

        private void Mode2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MessageBase.Notify("ChangeTranslateMode", "exactmode");
        }

        private void Mode3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MessageBase.Notify("ChangeTranslateMode", "ocrmode");
        }

        /// <summary>
        /// Sets the tooltip for the current mode in the same way TextBlock_Loaded sets the label.
        /// </summary>
        private void Down_Loaded(object sender, RoutedEventArgs e)
        {
            if (CacheService.Current.TranslateMode == TranslateMode.Exact) //精确模式
            {
                (sender as BorderEx).ToolTip = LangHelper.Language.StringMenu_ExactMode;
            }
            else if (CacheService.Current.TranslateMode == TranslateMode.Normal)
            {
                (sender as BorderEx).ToolTip = LangHelper.Language.StringMenu_NormalMode;
            }
            else if (CacheService.Current.TranslateMode == TranslateMode.OCR)
            {
                (sender as BorderEx).ToolTip = LangHelper.Language.StringMenu_OCRMode;
            }
        }

        /// <summary>
        /// Each of these three loaded handlers shows its element only for one mode (OCR, Exact or
        /// Normal). For a mode in that set, exactly one of the three is visible.
        /// </summary>
        private void Grid_Loaded_2(object sender, RoutedEventArgs e)
        {
            var grid = sender as FrameworkElement;
            if (grid != null)
            {
                if (CacheService.Current.TranslateMode == TranslateMode.OCR)
                {
                    grid.Visibility = Visibility.Visible;
                }
                else
                {
                    grid.Visibility = Visibility.Collapsed;
                }
            }
        }

        private void Grid_Loaded_3(object sender, RoutedEventArgs e)
        {
            var grid = sender as FrameworkElement;
            if (grid != null)
            {
                if (CacheService.Current.TranslateMode == TranslateMode.Exact) //精确模式
                {
                    grid.Visibility = Visibility.Visible;
                }
                else
                {
                    grid.Visibility = Visibility.Collapsed;
                }
            }
        }

        private void Checkedgrid_Loaded(object sender, RoutedEventArgs e)
        {
            var grid = sender as FrameworkElement;
            if (grid != null)
            {
                if (CacheService.Current.TranslateMode == TranslateMode.Normal)
                {
                    grid.Visibility = Visibility.Visible;
                }
                else
                {
                    grid.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Releasing capture before the settings window opens stops the clicked element from
        /// keeping the mouse. Marking the event handled stops it from bubbling to ancestor
        /// handlers.
        /// </summary>
        private void Down_MouseLeftButtonDown2(object sender, MouseButtonEventArgs e)
        {
            //定制菜单
            var we = sender as UIElement;
            if (we != null)
            {
                we.ReleaseMouseCapture();
            }
            e.Handled = true;
            ShowTranslateSet();
        }

        private static void ShowTranslateSet()
        {
            Window w;
            // Through this path at most one TranslateSettings window exists. An open one is
            // recentred and activated; otherwise a new one is created and shown.
            if (System.Windows.Application.Current.Windows.OfType<Window>().Any(X => X is TranslateSettings))
            {
                w = System.Windows.Application.Current.Windows.OfType<Window>().SingleOrDefault(X => X is TranslateSettings);
                w.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                w.Activate();
            }
            else
            {
                w = new TranslateSettings { WindowStartupLocation = WindowStartupLocation.CenterScreen }; w.Show();
            }

        }
        #endregion

    }

}
#pragma warning restore 618
