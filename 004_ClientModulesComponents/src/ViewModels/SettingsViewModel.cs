/*
 * Backs the settings dialog: it loads the user's stored preferences, themes and colour palettes
 * through a local client service and a shared cache, exposes them as bindable properties, and
 * turns user actions into commands. Most changes are persisted either directly through the service
 * or by broadcasting messages such as "UpdateUserConfigrations", "SetThemeColor" and "SetTheme",
 * which carry a callback that refreshes this view model afterwards. Colour editing previews live
 * by writing into the application palette through reflection. An unsorted snapshot of the loaded
 * brushes lets Cancel and the reset commands undo that preview. LoadedAction must run before the
 * commands that read UserConfiguration or TmpBrushModels are used.
 */
using Client.Base.ModelBase;
using Client.Common.Base;
using Client.Common.Extessions;
using Client.Common.ViewModel;
using Client.Controls;
using Client.Controls.Base;
using static Client.Controls.Base.LangHelper;
using Client.Controls.Themes;
using Client.EntityModels.Enums;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Modules.Components.LocalHelper;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Microsoft.Win32;
using Prism.Interactivity.InteractionRequest;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using static Client.Modules.Components.LocalHelper.LocalHelper;
using WcfService = Client.Service.WcfService;

namespace Client.Modules.Components.ViewModels
{
    /// <summary>
    ///     设置ViewModel
    /// </summary>
    public class SettingsViewModel : ViewModelBase, IInteractionRequestAware
    {
        #region 字段
        private bool _IsShowSelectProVersion;
        private FileTranslateMode _FileTranslateMode;
        private bool _IsProVersion;
        private bool _IsShowAttched;
        private UserConfigVModel userConfig;
        private bool _IsCustomColor;
        private double _ImageOpactity;
        private ObservableCollection<BrushVModel> _Brushes;
        /// <summary>
        /// Typed copy of the Prism notification; OKCommand and CancelCommand write Confirmed and
        /// CallBackItems on it, so a notification has to be assigned before either runs.
        /// </summary>
        private ICallBackNotification _notification;
        private RelayCommand _ChangePathCommand;
        private RelayCommand _ChangePathCommand2;
        private StyleToColorVModel _ThemeItem;
        private ObservableCollection<AttchedModel> _AttchedList;
        private AttchedModel _AttchedItem;
        private ObservableCollection<StyleToColorVModel> _Themes;
        private PaletteModelVModel _PaletteItem;
        private string _ColorName = "";

        private string _CustomColorName = "Custom";
        private VersionModel _DomainUserInfo;
        private string _ExportPath;
        private string _TranslatePath;
        private TranslateMode? _TranslateMode;
        private bool isAutoLogin;
        /// <summary>
        /// Starts as an empty collection, so bindings see no palettes until GetThemeStyles replaces
        /// it.
        /// </summary>
        private ObservableCollection<PaletteModelVModel> _PaletteLists = new ObservableCollection<PaletteModelVModel>();
        private LocalSetType _LocalSetType;
        private bool isAutoRunWithSystem;

        /// <summary>
        /// Shared service instance used by most commands; GetThemeStyles and UpdateImageCommand
        /// create their own local instance under the same name, which shadows this field inside
        /// those bodies.
        /// </summary>
        public WcfService.LocalClientService LocalClientService = new WcfService.LocalClientService();

        #endregion
        #region 属性

        /// <summary>
        /// 高级设置界面配置
        /// </summary>
        /// <value>The senior set UI model.</value>
        public SensiorSetUIModel SensiorSetUIModel
        { get; set; }

        /// <summary>
        /// The basic set UI model
        /// </summary>
        public BasicSetUIModel BasicSetUIModel { get; set; }

        /// <summary>
        /// Every assignment, including the one made while loading, writes the value back to the
        /// string table before notifying the view.
        /// </summary>
        public bool IsShowSelectProVersion
        {
            get { return _IsShowSelectProVersion; }
            set
            {
                LocalClientService.SetDicStrsTableData("IsShowProVersionSelected", value.ToString());
                _IsShowSelectProVersion = value;
                RaisePropertyChanged("IsShowSelectProVersion");
            }
        }
        /// <summary>
        /// 获取或设置文件翻译模式
        /// </summary>
        /// <value>文件翻译模式</value>
        public FileTranslateMode FileTranslateMode
        {
            get { return _FileTranslateMode; }
            set
            {
                // While a translation is running the change is refused: the backing field keeps
                // its old value and no change notification is raised, so the stored mode and
                // listeners are untouched.
                if (CacheService.Current.IsTranslating)
                {
                    RequestViewHelper.Info(Language.StringView_PlWaitCurrentOP);
                    return;
                }

                // The field is set before persisting and broadcasting so that receivers of the
                // message can read the new mode back from this view model.
                _FileTranslateMode = value;
                LocalClientService.SetDicStrsTableData("FileTranslateMode", value.ToString());

                // 当翻译模式发生改变的时候
                MessageBase.Notify("FileTranslateModeChanged", "");

                RaisePropertyChanged("FileTranslateMode");
            }
        }


        public bool IsProVersion
        {
            get { return _IsProVersion; }
            set { _IsProVersion = value; RaisePropertyChanged("IsProVersion"); }
        }

        /// <summary>
        /// 主色彩名字
        /// </summary>
        public string ColorName
        {
            get { return _ColorName; }
            set { _ColorName = value; RaisePropertyChanged("ColorName"); }
        }
        /// <summary>
        /// 自定义名字
        /// </summary>
        public string CustomColorName
        {
            get { return _CustomColorName; }
            set { _CustomColorName = value; RaisePropertyChanged("CustomColorName"); }
        }

        public RelayCommand ShowAttchedCommand { get; set; }

        public RelayCommand HideAttchedCommand { get; set; }

        public bool IsShowAttched
        {
            get { return _IsShowAttched; }
            set { _IsShowAttched = value; RaisePropertyChanged("IsShowAttched"); }
        }

        public UserConfigVModel UserConfig
        {
            get { return userConfig; }
            set { userConfig = value; RaisePropertyChanged("UserConfig"); }
        }

        public bool IsCustomColor
        {
            get { return _IsCustomColor; }
            set { _IsCustomColor = value; RaisePropertyChanged("IsCustomColor"); }
        }

        public double ImageOpacity
        {
            get { return _ImageOpactity; }
            set { _ImageOpactity = value; RaisePropertyChanged("ImageOpacity"); }
        }

        /// <summary>
        /// 编码设置颜色列表
        /// </summary>
        public ObservableCollection<BrushVModel> Brushes
        {
            get { return _Brushes; }
            set { _Brushes = value; RaisePropertyChanged("Brushes"); }
        }



        /// <summary>
        /// 获取或设置用户的UserConfiguration设置
        /// </summary>
        /// <value>用户的UserConfiguration设置</value>
        public UserConfiguration UserConfiguration { get; set; }
        /// <summary>
        /// 获取确认结果命令
        /// </summary>
        /// <value>确认结果命令</value>
        public RelayCommand OKCommand { get; private set; }

        /// <summary>
        /// 取消
        /// </summary>
        public RelayCommand CancelCommand { get; private set; }

        /// <summary>
        /// 更新图片
        /// </summary>
        public RelayCommand UpdateImageCommand { get; set; }

        /// <summary>
        /// 背景透明度
        /// </summary>
        public RelayCommand OpacityChangedCommand { get; set; }

        /// <summary>
        /// 改变主题颜色命令
        /// </summary>
        public RelayCommand ColorChangedCommand { get; set; }

        /// <summary>
        /// 恢复颜色命令
        /// </summary>
        public RelayCommand ResetColorCommand { get; set; }
        /// <summary>
        /// 恢复全部颜色命令
        /// </summary>
        public RelayCommand ResetAllColorCommand { get; set; }
        /// <summary>
        /// 添加自定义颜色主题命令
        /// </summary>
        public RelayCommand AddCustomColorCommand { get; set; }
        /// <summary>
        /// 保存主题颜色
        /// </summary>
        public RelayCommand SaveThemeColorCommand { get; set; }

        /// <summary>
        /// 删除当前颜色命令
        /// </summary>
        public RelayCommand DeleteCurrentColorCommand { get; set; }
        /// <summary>
        /// 完成用户与视图交互时回调的事件
        /// </summary>
        /// <value>完成用户与视图交互时回调的事件</value>
        public Action FinishInteraction { get; set; }

        public INotification Notification
        {
            get
            {
                return this._notification;
            }
            set
            {
                // The cast throws InvalidCastException if an INotification that does not implement
                // ICallBackNotification is assigned.
                this.SetProperty<ICallBackNotification>(ref this._notification, (ICallBackNotification)value, "Notification");
            }

        }

        /// <summary>
        /// 显示主题色请求
        /// </summary>
        public InteractionRequest<ICallBackNotification> CallThemeColorSettingsRequest { get; set; } = new InteractionRequest<ICallBackNotification>();


        public RelayCommand LocationCommand { get; set; }

        /// <summary>
        /// 修改导出路径
        /// </summary>
        public RelayCommand ChangePathCommand
        {
            get { return _ChangePathCommand; }
            set { _ChangePathCommand = value; RaisePropertyChanged("ChangePathCommand"); }
        }

        /// <summary>
        /// 修改翻译文件路径
        /// </summary>
        public RelayCommand ChangePathCommand2
        {
            get { return _ChangePathCommand2; }
            set { _ChangePathCommand2 = value; RaisePropertyChanged("ChangePathCommand2"); }
        }

        /// <summary>
        /// 颜色导出
        /// </summary>
        public RelayCommand ExportTelbezoColorFileCommand { get; set; }

        /// <summary>
        /// 颜色导入
        /// </summary>
        public RelayCommand OpenTelbezoColorFileCommand { get; set; }


        /// <summary>
        /// 显示/隐藏主题色设置命令
        /// </summary>
        public RelayCommand ShowThemeColorCommand { get; set; }

        /// <summary>
        /// 启用/禁用背景图透明度
        /// </summary>
        /// <value>The enable is image command.</value>
        public RelayCommand EnableIsImageCommand { get; set; }

        /// <summary>
        /// 处理动画效果启用命令
        /// </summary>
        public RelayCommand HandleAniEnableCommand { get; set; }

        /// <summary>
        /// 是否进行边框坐标显示
        /// </summary>
        public RelayCommand HandleShowAdornerCommand { get; set; }

        /// <summary>
        /// 主题项目
        /// </summary>
        public StyleToColorVModel ThemeItem
        {
            get { return _ThemeItem; }
            set
            {
                _ThemeItem = value;
                RaisePropertyChanged("ThemeItem");
            }
        }
        /// <summary>
        /// 附加列表
        /// </summary>
        public ObservableCollection<AttchedModel> AttchedList
        {
            get { return _AttchedList; }
            set { _AttchedList = value; RaisePropertyChanged("AttchedList"); }
        }
        /// <summary>
        /// 附加项
        /// </summary>
        public AttchedModel AttchedItem
        {
            get { return _AttchedItem; }
            set { _AttchedItem = value; RaisePropertyChanged("AttchedItem"); }
        }

        /// <summary>
        /// 主题颜色列表
        /// </summary>
        public ObservableCollection<StyleToColorVModel> Themes
        {
            get { return _Themes; }
            set { _Themes = value; RaisePropertyChanged("Themes"); }
        }


        /// <summary>
        /// 主题内颜色项
        /// </summary>
        public PaletteModelVModel PaletteItem
        {
            get { return _PaletteItem; }
            set { _PaletteItem = value; RaisePropertyChanged("PaletteItem"); }
        }

        /// <summary>
        /// 主题内颜色列表
        /// </summary>
        public ObservableCollection<PaletteModelVModel> PaletteLists
        {
            get { return _PaletteLists; }
            set { _PaletteLists = value; RaisePropertyChanged("PaletteLists"); }
        }

        /// <summary>
        /// 用户的域用户的信息
        /// </summary>
        /// <value>用户的域用户的信息</value>
        public VersionModel DomainUserInfo
        {
            get { return _DomainUserInfo; }
            set { _DomainUserInfo = value; RaisePropertyChanged("DomainUserInfo"); }
        }

        /// <summary>
        /// 获取或设置导出路径
        /// </summary>
        public string ExportPath
        {
            get { return _ExportPath; }
            set { _ExportPath = value; RaisePropertyChanged("ExportPath"); }
        }

        public string TranslatePath
        {
            get { return _TranslatePath; }
            set { _TranslatePath = value; RaisePropertyChanged("TranslatePath"); }
        }

        public TranslateMode? TranslateMode
        {
            get { return _TranslateMode; }
            set { _TranslateMode = value;RaisePropertyChanged("TranslateMode"); }
        }
        /// <summary>
        /// 是否自动登录
        /// </summary>
        public bool IsAutoLogin
        {
            get
            {
                return isAutoLogin;
            }

            set { isAutoLogin = value; RaisePropertyChanged("IsAutoLogin"); }
        }


        /// <summary>
        /// 本地配置类型
        /// </summary>
        public LocalSetType LocalSetType
        {
            get { return _LocalSetType; }
            set
            {
                _LocalSetType = value;
                RaisePropertyChanged("LocalSetType");
            }
        }
        /// <summary>
        /// 是否开机自动运行
        /// </summary>
        public bool IsAutoRunWithSystem
        {
            get { return isAutoRunWithSystem; }
            set { isAutoRunWithSystem = value;RaisePropertyChanged("IsAutoRunWithSystem"); }
        }

        /// <summary>
        /// 记住是否开机自动运行
        /// </summary>
        public RelayCommand RemenberIsAutoRunWithSystemCommand { get; set; }

        /// <summary>
        /// 记住是否自动登录
        /// </summary>
        public RelayCommand RemenberAutoLoginCommand { get; set; }

        /// <summary>
        /// 主题颜色切换命令
        /// </summary>
        public RelayCommand ChangeThemeColorCommand { get; set; }

        /// <summary>
        /// 样式主题切换命令
        /// </summary>
        public RelayCommand ChangeThemeCommand { get; set; }

        /// <summary>
        /// 语言切换命令
        /// </summary>
        public RelayCommand ChangeUILangCommand { get; set; }

        /// <summary>
        /// 设置翻译模式
        /// </summary>
        /// <value>设置翻译模式命令</value>
        public RelayCommand SetTranslateModeCommand { get; set; }
        #endregion

        #region 构造函数
        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="SettingsViewModel" /> class.
        /// 初始化SettingsViewModel类的新实例。
        /// </summary>
        public SettingsViewModel()
        {
            UserConfig = new UserConfigVModel();

            // Reloads themes and palettes whenever another part of the client announces a colour
            // change, so the lists stay in step without reopening the dialog.
            MessageReceiver.MessageReceive(this, "UpdateColorFromProChanged", new Action<object>(arg =>
            {
                this.GetThemeStyles();
            }));

            // Commands are created here, at construction time, so bindings find them at once;
            // their bodies rely on data that only LoadedAction loads.
            InitCommand();
        }



        #endregion
        #region 私有方法




        /// <summary>
        /// Gives each known brush a fixed display position and returns the list ordered by it. The
        /// listed names are required to be present, because FirstOrDefault followed by .Index
        /// throws if a name is missing; only ESSqureMenuEage, ESMFMenuBack, ESMFDarkTitle and
        /// ESMFDoubleNo are optional and are added with a copied colour when absent. For example
        /// ESMainColor gets 0, ESBlurColor 1, ESSqureMenuEage 2 and ESCloseColor 3.
        /// </summary>
        private List<BrushVModel> SortBrush(List<BrushVModel> brushes)
        {
            var i = 0;
            brushes.FirstOrDefault(T => T.Name == "ESMainColor").Index = i++;
            brushes.FirstOrDefault(T => T.Name == "ESBlurColor").Index = i++;
            // A missing ESSqureMenuEage is created with the ESMainColor value so older palettes
            // still get an entry in this slot.
            if (brushes.FirstOrDefault(T => T.Name == "ESSqureMenuEage") != null)
            {
                brushes.FirstOrDefault(T => T.Name == "ESSqureMenuEage").Index = i++;
            }
            else
            {
                // The new item is appended to the caller's list, so the list passed in grows as
                // well as being returned sorted.
                brushes.Add(new BrushVModel() { Index = i++, Name = "ESSqureMenuEage", Value = brushes.FirstOrDefault(T => T.Name == "ESMainColor").Value });
            }
            brushes.FirstOrDefault(T => T.Name == "ESCloseColor").Index = i++;


            brushes.FirstOrDefault(T => T.Name == "ESWindowHeaderBack").Index = i++;
            brushes.FirstOrDefault(T => T.Name == "ESWindowNormalBack").Index = i++;
            brushes.FirstOrDefault(T => T.Name == "ESWindowEnsureBack").Index = i++;


            brushes.FirstOrDefault(T => T.Name == "ESWhiteText").Index = i++;
            brushes.FirstOrDefault(T => T.Name == "ESText").Index = i++;
            brushes.FirstOrDefault(T => T.Name == "ESMaskText").Index = i++;


            brushes.FirstOrDefault(T => T.Name == "ESMFDarkBack").Index = i++;

            if (brushes.FirstOrDefault(T => T.Name == "ESMFMenuBack") != null)
            {
                brushes.FirstOrDefault(T => T.Name == "ESMFMenuBack").Index = i++;
            }
            else
            {
                brushes.Add(new BrushVModel()
                {
                    Index = i++,
                    Name = "ESMFMenuBack",
                    Value = brushes.FirstOrDefault(T => T.Name == "ESMFDarkBack").Value
                });
            }
            brushes.FirstOrDefault(T => T.Name == "ESMFMenuBack").Index = i++;


            if (brushes.FirstOrDefault(T => T.Name == "ESMFDarkTitle") != null)
            {
                brushes.FirstOrDefault(T => T.Name == "ESMFDarkTitle").Index = i++;
            }
            else
            {
                brushes.Add(new BrushVModel()
                {
                    Index = i++,
                    Name = "ESMFDarkTitle",
                    Value = brushes.FirstOrDefault(T => T.Name == "ESMFDarkBack").Value
                });
            }
            brushes.FirstOrDefault(T => T.Name == "ESMFSelectedBack").Index = i++;


            brushes.FirstOrDefault(T => T.Name == "ESMFText").Index = i++;
            brushes.FirstOrDefault(T => T.Name == "ESMFDarkText").Index = i++;


            brushes.FirstOrDefault(T => T.Name == "ESMenuForground").Index = i++;
            brushes.FirstOrDefault(T => T.Name == "ESMenuOverBack").Index = i++;


            if (brushes.FirstOrDefault(T => T.Name == "ESMFDoubleNo") != null)
            {
                brushes.FirstOrDefault(T => T.Name == "ESMFDoubleNo").Index = i++;
            }
            else
            {
                brushes.Add(new BrushVModel()
                {
                    Index = i++,
                    Name = "ESMFDoubleNo",
                    Value = brushes.FirstOrDefault(T => T.Name == "ESMaskText").Value
                });
            }

            // Brushes whose names are not listed above keep whatever Index they already had, so
            // they sort among the fixed ones by that value; OrderBy is stable, so equal indexes
            // keep their list order.
            return brushes.OrderBy(T => T.Index).ToList();

        }

        /// <summary>
        /// Unsorted snapshot of the brushes as loaded; ResetColorCommand, ResetAllColorCommand and
        /// CancelCommand restore the live palette from it, and it stays null if no brushes were
        /// loaded.
        /// </summary>
        private List<BrushModel> TmpBrushModels { get; set; }
        /// <summary>
        /// 初始化画刷
        /// </summary>
        private void InitBrushes()
        {
            // The theme marked IsChecked decides which style is current;
            // FirstOrDefault(...).StyleName throws if no theme is checked.
            var tmpthemes = LocalClientService.GetCurrentThemeColors(CacheService.Current.User.UserName.ToLower(),CacheService.Current.DomainType);
            var currentTheme = tmpthemes.FirstOrDefault(t => t.IsChecked).StyleName;
            var pallet = "";
            if (tmpthemes.FirstOrDefault(t => t.IsChecked).ColorNames.FirstOrDefault(T => T.IsChecked) != null)
            {
                pallet = tmpthemes.FirstOrDefault(t => t.IsChecked).ColorNames.FirstOrDefault(T => T.IsChecked).Name;
                // The custom-file path is taken only in custom mode and only when the checked
                // palette carries the domain type name; then the colours come from the first
                // custom file whose name contains "custom.dll" instead of from the service.
                if (CacheService.Current.IsCustom && pallet == CacheService.Current.DomainType.ToString())
                {
                    // 当前主题是自定义 不通过服务获取 从本地获取
                    var brushes = LocalClientService.LoadTelbezoColorFile(CacheService.Current.CustomFiles.First(t=>t.ToLower().Contains("custom.dll")));
                    // When the custom file yields nothing, Brushes and TmpBrushModels keep their
                    // previous values.
                    if (brushes != null)
                    {
                        Brushes = new ObservableCollection<BrushVModel>(
                          SortBrush(brushes.Select(t => t.MapEntityToVModel()).ToList()));
                        TmpBrushModels = brushes.Select(t => new BrushModel() { Name = t.Name, Value = t.Value })
                        .ToList();
                    }
                }
                else
                {
                    // Built-in palettes come back as name/value tuples; the same tuples feed both
                    // the sorted view list and the snapshot.
                    var tuples = LocalClientService.GetColorBrushes(currentTheme, pallet);
                    var brushes = tuples.Select(T => new BrushVModel() { Name = T.Item1, Value = T.Item2 }).ToList();

                    Brushes = new ObservableCollection<BrushVModel>(
                        SortBrush(brushes));
                    TmpBrushModels = tuples.Select(T => new BrushModel() { Name = T.Item1, Value = T.Item2 })
                        .ToList();
                }

            }
            else
            {
                // 要看是否有自定义
                var cns = LocalClientService.GetCustomColorNames(CacheService.Current.User.UserName.ToLower(), new List<PaletteModelVModel>()).Result;
                // With no checked palette on the theme, the user's own palettes are consulted; if
                // there are none, Brushes is left unchanged.
                if (cns.Count != 0)
                {
                    // Requires one of the custom palettes to be checked, otherwise .Name throws on
                    // null.
                    pallet = cns.FirstOrDefault(T => T.IsChecked).Name;
                    var tuples = LocalClientService.GetCustomBrushes(CacheService.Current.User.UserName.ToLower(), currentTheme, pallet);

                    var brushes = tuples.Select(T => T.MapEntityToVModel()).ToList();

                    Brushes = new ObservableCollection<BrushVModel>(SortBrush(brushes));
                    TmpBrushModels = tuples;
                }

            }
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // Loads all persisted settings into the bindable properties; called from LoadedAction
            // before GetThemeStyles.
            base.LoadedAction();

            string fileTranslateMode = LocalClientService.GetDicStrsTableData("FileTranslateMode"); ;

            if (string.IsNullOrEmpty(fileTranslateMode))
            {
                //第一次登陆，默认是Basic
                fileTranslateMode = Client.Modules.Components.LocalHelper.LocalHelper.FileTranslateMode.Basic.ToString();
            }

            // Writing the backing field bypasses the setter, which would otherwise persist the
            // value again, broadcast a mode change and be blocked during a running translation.
            _FileTranslateMode = fileTranslateMode.ToEnum<FileTranslateMode>();
            RaisePropertyChanged("FileTranslateMode");

            IsProVersion = CacheService.Current.DomainType == "Pro";

            // The stored flag is applied only when it reads "true" or "false" in any case, which
            // are exactly the strings bool.Parse accepts; anything else leaves the default false.
            string openString = LocalClientService.GetDicStrsTableData("IsShowProVersionSelected");
            if (!string.IsNullOrEmpty(openString))
            {
                if (openString.ToLower() == "true" || openString.ToLower() == "false")
                {
                    IsShowSelectProVersion = bool.Parse(openString);
                }
            }

            // 得到用户的自动配置
            IsAutoLogin = bool.Parse(LocalClientService.GetAdditional(CacheService.Current.User.UserName, "IsAutoLogin"));
            // A missing auto-run entry leaves IsAutoRunWithSystem at its default.
            var s = LocalClientService.GetAdditional(CacheService.Current.User.UserName, "IsAutoRunWithSystem");
            if (s!=null)
            {
                IsAutoRunWithSystem = bool.Parse(s);
                var path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CacheService.Current.ProjectName + ".exe");
                // If the setting says auto-run but no auto-run shortcut exists for the executable
                // next to the application base directory, the setting is corrected to false both
                // here and in storage.
                if (!LocalClientService.HasAutoRunInk(path) && IsAutoRunWithSystem)
                {
                    IsAutoRunWithSystem = false;
                    LocalClientService.SetAdditional("IsAutoRunWithSystem", "false");
                }
            }
            var translatePath = LocalClientService.GetDicStrsTableData("TranslatePath");
            var exportPath = LocalClientService.GetDicStrsTableData("ExportPath");

            TranslateMode = CacheService.Current.TranslateMode;
            // Picks the configuration whose key equals the lower-cased user name; this object is
            // the one later commands edit and broadcast.
            UserConfiguration = LocalClientService.GetUserConfiguration((y, k) =>
               y == CacheService.Current.User.UserName.ToLower()).MapVmodelToEntity();

            ExportPath = exportPath;

            UserConfig = new UserConfigVModel()
            {
                IsRemembered = UserConfiguration.IsRemenbered,
                EnableImage = UserConfiguration.EnableTransImage,
                Location = UserConfiguration.StartLocation
            };
            TranslatePath = translatePath;

            DomainUserInfo = new VersionModel
            {
                UILanguage = UserConfiguration.UILang,
                EnabledAni = UserConfiguration.EffectType == EffectType.Aimate
            };

            // The stored opacity is kept on a smaller scale and multiplied by 10 for the slider,
            // e.g. 0.6 becomes 6; OpacityChangedCommand applies the same factor.
            ImageOpacity = UserConfiguration.ImageOpacity * 10;
            MessageBase.NotifyObject("UpdateSliderValue", ImageOpacity);

            // Brushes are loaded after the user configuration so that the cache already reflects
            // the current user.
            InitBrushes();
            IsCustomColor = false;

            // One entry per AttchedType enum name, each carrying the parsed enum value.
            AttchedList = new ObservableCollection<AttchedModel>(Enum.GetNames(typeof(AttchedType)).Select(t => new AttchedModel { Name = t, AttchedType = (AttchedType)Enum.Parse(typeof(AttchedType), t) }));
            // Requires an AttchedType member whose name is "snow" in any case; First throws
            // otherwise.
            AttchedItem = AttchedList.First(T => T.Name.ToLower() == "snow");
        }

        /// <summary>
        /// 加载配置
        /// </summary>
        public async void GetThemeStyles()
        {
            // Theme and palette loading runs on a thread-pool task; the method is async void, so
            // callers continue before the lists are filled.
            await Task.Run(async () =>
            {
                var LocalClientService = new WcfService.LocalClientService();
                var themes = new ObservableCollection<StyleToColorVModel>(LocalClientService.GetCurrentThemeColors(CacheService.Current.User.UserName.ToLower(), CacheService.Current.DomainType));

                //移除样板间主题
                if (themes.Any(X => X.StyleName == "Sketch"))
                {
                    // The "Sketch" style is removed before the list is published, so it never
                    // appears as a choice.
                    themes.Remove(themes.Single(X => X.StyleName == "Sketch"));
                }
                Themes = themes;

                // The first remaining theme is always marked checked, whatever the stored
                // selection was.
                Themes.FirstOrDefault().IsChecked = true;

                // The base palette name is the domain type, or the login version type when the
                // cache reports a Pro version.
                var firstName = CacheService.Current.DomainType.ToString();
                if (CacheService.Current.IsProVersion)
                {
                    firstName = CacheService.Current.LoginVersionType; ;
                }

                // Passes the checked theme's palettes that either carry the base name or sit after
                // index 12 in its ColorNames list; the service adds the user's custom palettes to
                // that list.
                var value = await LocalClientService.GetCustomColorNames(CacheService.Current.User.UserName.ToLower(), Themes.FirstOrDefault().ColorNames.Where(T0 => T0.Name == firstName || Themes.FirstOrDefault(T => T.IsChecked).ColorNames.IndexOf(T0) > 12).ToList());
                var _values = value;

                if (CacheService.Current.IsCustom)
                {
                    // 自定义主题
                    if (_values.Any(T => T.Name == CacheService.Current.DomainType.ToString()))
                    {
                        var brushes = LocalClientService.LoadTelbezoColorFile(CacheService.Current.CustomFiles.First(t => t.ToLower().Contains("custom.dll")));
                        if (brushes != null)
                        {
                            // In custom mode the palette named after the domain type shows the
                            // ESMainColor of the custom file as its core colour; this throws if
                            // that file has no ESMainColor entry.
                            _values.First(T => T.Name == CacheService.Current.DomainType.ToString()).CoreColor = brushes.First(T => T.Name == "ESMainColor").Value;
                        }
                    }
                }

                PaletteLists = new ObservableCollection<PaletteModelVModel>(_values);



                // Both name properties are set from the checked palette, so the text box starts
                // with the current palette name.
                if (PaletteLists.FirstOrDefault(T => T.IsChecked) != null)
                {
                    CustomColorName = ColorName = PaletteLists.FirstOrDefault(T => T.IsChecked).Name;
                }
                else
                {
                    // With nothing checked, the first palette is marked checked; this throws if
                    // the list is empty.
                    PaletteLists.FirstOrDefault().IsChecked = true;
                    CustomColorName = ColorName = PaletteLists.FirstOrDefault().Name;
                }
            });
        }

        /// <summary>
        /// 初始化命令
        /// </summary>
        private void InitCommand()
        {
            // Persists auto-login only when it differs from the stored value. Turning auto-login
            // on also forces "remember me" on and broadcasts the configuration, since auto-login
            // here is kept together with remembered credentials.
            RemenberAutoLoginCommand = new RelayCommand(() =>
            {
                bool oraa = bool.Parse(LocalClientService.GetAdditional(CacheService.Current.User.UserName, "IsAutoLogin"));
                if (oraa != IsAutoLogin)
                {
                    if (IsAutoLogin && !UserConfig.IsRemembered)
                    {
                        UserConfig.IsRemembered = true;
                        if (UserConfiguration.IsRemenbered != UserConfig.IsRemembered)
                        {
                            UserConfiguration.IsRemenbered = UserConfig.IsRemembered;
                            MessageBase.NotifyObject("UpdateUserConfigrations", UserConfiguration);

                        }
                    }
                    // SetAdditional receives no user name here, unlike GetAdditional above.
                    LocalClientService.SetAdditional("IsAutoLogin", IsAutoLogin.ToString());
                }

            });

            // Applies the auto-run checkbox by registering or removing a startup entry keyed by
            // project name plus "AutoRun" and pointing at the executable in the base directory.
            RemenberIsAutoRunWithSystemCommand = new RelayCommand(() =>
            {

                var s = LocalClientService.GetAdditional(CacheService.Current.User.UserName, "IsAutoRunWithSystem");
                // A missing stored value counts as false, so a first-time enable is treated as a
                // change.
                if (s == null)
                {
                    s = "false";
                }
                bool oraa = bool.Parse(s);
                if (oraa != IsAutoRunWithSystem)
                {
                    var kay = CacheService.Current.ProjectName + "AutoRun";
                    var value = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CacheService.Current.ProjectName + ".exe");
                    var t = LocalClientService.SetAutoRun(kay, value, IsAutoRunWithSystem);
                    if (t)
                    {
                        LocalClientService.SetAdditional("IsAutoRunWithSystem", IsAutoRunWithSystem.ToString());
                    }
                    else
                    {
                        // When the startup entry cannot be written, the checkbox is reset to false
                        // and the previous stored text is written back before informing the user.
                        IsAutoRunWithSystem = false;
                        LocalClientService.SetAdditional("IsAutoRunWithSystem", s);

                        RequestViewHelper.Info(Language.StringLabel_AutoRunFailed);
                    }

                }


            });
            // The parameter's string form must be a TranslateMode name; Enum.Parse throws
            // otherwise. Nothing happens when the cached mode already matches.
            SetTranslateModeCommand = new RelayCommand((obj) =>
            {
                TranslateMode enumValue = (TranslateMode)Enum.Parse(typeof(TranslateMode), obj.ToString());

                if (CacheService.Current.TranslateMode == enumValue)
                {
                    return;
                }

                // Unlike InitData, this lookup lower-cases both sides, so a stored key with
                // different casing still matches.
                var _LoginUser = LocalClientService.GetUserConfiguration((Y, K) => Y.ToLower() == CacheService.Current.User.UserName.ToLower());
                LocalClientService.SaveTranslateMode(_LoginUser, enumValue);

                // The menu is told to refresh before this property changes, so the menu reads the
                // mode from the service or cache rather than from here.
                MessageBase.Notify("UpdateMenuTranslateMode", "");
                TranslateMode = enumValue;
            });

            ShowAttchedCommand = new RelayCommand(() =>
            {
                IsShowAttched = true;

            });
            HideAttchedCommand = new RelayCommand(() =>
            {
                IsShowAttched = false;
            });


            // The first palette in the list counts as the default and cannot be deleted.
            // Otherwise, after confirmation, the palette is removed from the current theme and the
            // first palette is applied via ChangeThemeColorCommand.
            DeleteCurrentColorCommand = new RelayCommand(() =>
            {
                if (ColorName == PaletteLists.First().Name)
                {
                    RequestViewHelper.Info(Language.StringMsg_DontDeleteColor);
                }
                else
                {
                    RequestViewHelper.Confirm(Language.StringMsg_EnsureDeleteColor + " " + ColorName + "?", () =>
                    {
                        LocalClientService.DeleteColorBrushes(CacheService.Current.User.UserName.ToLower(),
                        CacheService.Current.ThemeName, ColorName);
                        var _color = PaletteLists.First();
                        this.ChangeThemeColorCommand.Execute(_color);
                    }, null);
                }
            });

            // Exports the colours currently shown, read from the live palette instead of the saved
            // palette, so unsaved edits are included; the file name defaults to CustomColorName.
            ExportTelbezoColorFileCommand = new RelayCommand(() =>
            {
                SaveFileDialog _Dialog = new SaveFileDialog
                {
                    Filter = "(" + Language.StringLabel_TELBEZOFile + ") | *.telbezo;",
                    RestoreDirectory = true,
                    FileName = CustomColorName
                };

                var result = _Dialog.ShowDialog();
                if (result == true)
                {
                    var PaletteManager =
                    (Application.Current.Resources.MergedDictionaries[0]["paletteManager"] as PaletteManager);
                    // Every Color-typed property of Pallette becomes one entry named after the
                    // property, with the value as Color.ToString() text such as "#FF336699".
                    var brushes =
                     typeof(Pallette).GetProperties().Where(p => p.PropertyType == typeof(Color)).
                     Select(T => new BrushModel() { Name = T.Name, Value = T.GetValue(PaletteManager.Pallette).ToString() })
                     .ToList();

                    bool _result = LocalClientService.BuildTelbezoColorFile(_Dialog.FileName,
                            brushes);

                    if (!_result)
                    {
                        RequestViewHelper.Info(Language.StringMsg_SaveFailed);
                    }
                }
            });

            // Imports a palette file and hands it to SaveThemeColorCommand, naming the new palette
            // after the file without its extension; nothing happens if the dialog is cancelled or
            // the file yields nothing.
            OpenTelbezoColorFileCommand = new RelayCommand(() =>
            {
                var x = LocalClientService.ShowOpenColorFileDirectory();
                if (x.Item1 == true)
                {
                    var result = LocalClientService.LoadTelbezoColorFile(x.Item2);
                    if (result != null)
                    {
                        result.ForEach(brush =>
                        {
                            var name = brush.Name;
                            // Each entry is formatted as a SolidColorBrush resource line and
                            // written only to the console; the imported data itself is not
                            // changed.
                            var value = "<SolidColorBrush x:Key =\"" + brush.Name + "\" Color =\"" + brush.Value + "\"/>";
                            Console.WriteLine(value);
                        });
                        // SaveThemeColorCommand is assigned later in InitCommand; this works
                        // because the lambda only runs after InitCommand has finished.
                        SaveThemeColorCommand.Execute(new List<object> { "Import", System.IO.Path.GetFileNameWithoutExtension(x.Item2), result });

                    }
                }
            });

            // Accepts either a plain argument, in which case the name comes from CustomColorName
            // and the brushes from the current Brushes, or the List<object> built by the import
            // command: marker, name, brush list.
            SaveThemeColorCommand = new RelayCommand(async (obj) =>
            {
                var name = obj.ToString();
                var isImport = false;
                var colorName = CustomColorName;
                List<BrushModel> brushes = null;
                // The import list must have the name at index 1 and a List<BrushModel> at index 2;
                // any other type at index 2 yields null brushes.
                if (obj is List<object> _par)
                {
                    colorName = _par[1].ToString();
                    brushes = _par[2] as List<BrushModel>;
                    isImport = true;
                }
                if (string.IsNullOrWhiteSpace(colorName))
                {
                    RequestViewHelper.Info(Language.StringMsg_SaveColorNullName);
                    return;
                }

                // These locals shadow the Themes and PaletteLists properties, so the name check
                // below does not change what the view shows.
                var Themes = new ObservableCollection<StyleToColorVModel>(LocalClientService.GetCurrentThemeColors(CacheService.Current.User.UserName.ToLower(), CacheService.Current.DomainType));
                var values = await LocalClientService.GetCustomColorNames(CacheService.Current.User.UserName.ToLower(), Themes.FirstOrDefault(T => T.IsChecked).ColorNames.Where(T0 => T0.Name == CacheService.Current.DomainType.ToString()
                            || Themes.FirstOrDefault(T => T.IsChecked).ColorNames.IndexOf(T0) > 5).ToList());


                var PaletteLists = new ObservableCollection<PaletteModelVModel>(values);
                // A name not among the existing palettes is a save-as; an existing name asks to
                // overwrite it instead.
                bool isSaveAs = !PaletteLists.Any(T => T.Name == colorName);

                if (isSaveAs)
                {
                    RequestViewHelper.Confirm(Language.StringMsg_EnsureSaveColorName + " " + colorName + "？", () =>
                    {
                        if (isImport)
                        {
                            var dd = new Dictionary<string, List<BrushModel>>();
                            dd.Add(colorName, brushes);
                            AddCustomColorCommand.Execute(dd);
                        }
                        else
                        {
                            AddCustomColorCommand.Execute(colorName);
                        }


                    }, () =>
                    {

                    });

                }
                else
                {
                    // Overwriting is refused only when the name is that of the checked palette and
                    // that palette is not custom, which protects built-in palettes.
                    if (PaletteLists.FirstOrDefault(t => t.IsChecked).Name == colorName)
                    {
                        if (!PaletteLists.FirstOrDefault(t => t.IsChecked).IsCustom)
                        {
                            // 默认颜色更换名字
                            RequestViewHelper.Info(Language.StringMsg_DontChangeDefaultColorName);

                            return;
                        }
                    }
                    // Both confirmation paths end in AddCustomColorCommand; imports pass a
                    // one-entry dictionary so the brushes travel with the name.
                    RequestViewHelper.Confirm(Language.StringMsg_HasExistsColorName + " " + colorName + Language.StringMsg_EnsureReplace, () =>
                    {
                        if (isImport)
                        {
                            var dd = new Dictionary<string, List<BrushModel>>();
                            dd.Add(colorName, brushes);
                            AddCustomColorCommand.Execute(dd);
                        }
                        else
                        {
                            AddCustomColorCommand.Execute(colorName);
                        }
                    }, () =>
                    {

                    });
                }
            });

            // Stores a palette under a name for the current theme and then switches to it. A
            // string argument saves the current Brushes; a dictionary argument saves its single
            // entry's brushes under its key.
            AddCustomColorCommand = new RelayCommand(async (obj) =>
            {
                var customName = obj.ToString();
                var brushVModels = Brushes;

                if (obj is Dictionary<string, List<BrushModel>> _par)
                {
                    customName = _par.Keys.First();
                    brushVModels = new ObservableCollection<BrushVModel>(_par[customName].Select(T => T.MapEntityToVModel()));
                }


                // Saving is awaited before the switch is broadcast, so receivers of
                // "SetThemeColor" can find the new palette.
                await LocalClientService.SetCustomColors(CacheService.Current.User.UserName.ToLower(),
               CacheService.Current.ThemeName, customName,
               brushVModels.Select(T => T.MapVmodelToEntity()).ToList());


                // The tuple tells receivers theme, palette name and that it is custom; the
                // callback then rewrites the user configuration and reloads themes and brushes.
                MessageBase.NotifyCallBack("SetThemeColor", async () =>
                {
                    var _LoginUser = LocalClientService.GetUserConfiguration((y, k) =>
                     y == CacheService.Current.User.UserName.ToLower()).MapVmodelToEntity();
                    _LoginUser.ThemeName = CacheService.Current.ThemeName;
                    _LoginUser.ColorName = customName;
                    var themes = LocalClientService.GetCurrentThemeColors(CacheService.Current.User.UserName.ToLower(),
                    CacheService.Current.DomainType);
                    // Records the palette names of the current theme in the configuration; First
                    // throws if the theme is absent from the service list.
                    _LoginUser.Colors[CacheService.Current.ThemeName] = themes.First(t => t.StyleName == CacheService.Current.ThemeName).ColorNames.Select(t => t.Name).ToList();
                    MessageBase.NotifyObject("UpdateUserConfigrations", _LoginUser);
                    GetThemeStyles();
                    InitBrushes();
                    IsCustomColor = false;
                }, (CacheService.Current.ThemeName, customName, true));


            });

            // Restores one brush in the live palette to its value in TmpBrushModels, found by
            // name; non-BrushVModel arguments are ignored.
            ResetColorCommand = new RelayCommand((obj) =>
            {
                var model = obj as BrushVModel;
                if (model == null)
                {
                    return;
                }
                // The application palette is taken from the first merged resource dictionary under
                // the key "paletteManager"; all colour commands rely on it being there.
                var PaletteManager =
                           (Application.Current.Resources.MergedDictionaries[0]["paletteManager"] as PaletteManager);

                var p = typeof(Pallette).GetProperties().FirstOrDefault(T => T.Name == model.Name);
                // Pallette properties are matched to brush names by exact name; ColorConverter
                // parses the stored text, e.g. "#FF336699", into a Color before the reflective
                // set.
                p.SetValue(PaletteManager.Pallette, (Color)ColorConverter.ConvertFromString(TmpBrushModels.First(T => T.Name == model.Name).Value));
            });

            // Restores every brush from the snapshot and rebuilds the sorted view list, discarding
            // all edits made since loading.
            ResetAllColorCommand = new RelayCommand(() =>
            {
                TmpBrushModels.ForEach(model =>
                {
                    var PaletteManager =
                           (Application.Current.Resources.MergedDictionaries[0]["paletteManager"] as PaletteManager);

                    var p = typeof(Pallette).GetProperties().FirstOrDefault(T => T.Name == model.Name);
                    p.SetValue(PaletteManager.Pallette, (Color)ColorConverter.ConvertFromString(model.Value));
                });
                // SortBrush may append missing fixed entries, so the rebuilt list can be longer
                // than the snapshot.
                Brushes = new ObservableCollection<BrushVModel>(
                    SortBrush(TmpBrushModels.Select(t => t.MapEntityToVModel()).ToList()));
            });

            // Live preview: the edited brush value is written straight into the application
            // palette, without saving it.
            ColorChangedCommand = new RelayCommand((obj) =>
            {
                var PaletteManager =
                    (Application.Current.Resources.MergedDictionaries[0]["paletteManager"] as PaletteManager);

                var model = obj as BrushVModel;
                var p = typeof(Pallette).GetProperties().FirstOrDefault(T => T.Name == model.Name);
                p.SetValue(PaletteManager.Pallette, (Color)ColorConverter.ConvertFromString(model.Value));
            });

            // The incoming value is multiplied by 10 to match the scale set in InitData.
            OpacityChangedCommand = new RelayCommand((obj) =>
            {
                ImageOpacity = double.Parse(obj.ToString()) * 10;
            });

            // Lets the user pick a background image, saves its path for the user, and broadcasts
            // the configuration update; a cancelled dialog changes nothing.
            UpdateImageCommand = new RelayCommand(async () =>
            {
                var tu = OpenSelectImageWindow();
                if (tu.Item1 == true)
                {
                    CacheService.Current.ImagePath = tu.Item2;

                    PaletteManager palette = Application.Current.Resources.MergedDictionaries[0]["paletteManager"] as PaletteManager;
                    var LocalClientService = new WcfService.LocalClientService();
                    var LoginUser = LocalClientService.GetUserConfiguration((y, k) => y == CacheService.Current.User.UserName.ToLower());
                    LoginUser.BigImagePath = CacheService.Current.ImagePath;
                    await WcfService.LocalClientService.SetUserBackImg(CacheService.Current.User.UserName, CacheService.Current.ImagePath);

                    var ReImg = await WcfService.LocalClientService.GetUserBackImg(CacheService.Current.User.UserName);

                    // Inside this branch the first assignment is always false, so IsImage passes
                    // through false before it is set to true.
                    if (UserConfiguration.EnableTransImage)
                    {
                        palette.IsImage = !UserConfiguration.EnableTransImage;
                        palette.IsImage = true;
                    }

                    // UserConfiguration.BigImagePath is updated only in the callback, after
                    // receivers have handled the new configuration.
                    MessageBase.NotifyCallBack("UpdateUserConfigrations", () =>
                    {
                        UserConfiguration.BigImagePath = CacheService.Current.ImagePath;
                    }, LoginUser);

                }
            });

            ShowThemeColorCommand = new RelayCommand(() =>
            {
                var title = Language.StringMenu_Settings;
                this.CallThemeColorSettingsRequest.Raise(new CallBackNotification { Title = title }, r =>
                {
                    r.Confirmed.TrueAction(() =>
                    {


                    });

                });
            });

            // Acts only when the checkbox differs from the configuration; the service call and the
            // transparency broadcast happen in the callback after the configuration update.
            EnableIsImageCommand = new RelayCommand(() =>
            {
                if (this.UserConfiguration.EnableTransImage != this.UserConfig.EnableImage)
                {
                    this.UserConfiguration.EnableTransImage = this.UserConfig.EnableImage;
                    MessageBase.NotifyCallBack("UpdateUserConfigrations", () =>
                    {
                        LocalClientService.EnableIsImage(UserConfig.EnableImage);
                        MessageBase.Notify("UpdateUserImageTransparent", "");
                    }, this.UserConfiguration);
                }
            });

            // The parameter text must be "True" or "False" in any case; the flag is cached
            // globally and saved with the configuration.
            HandleShowAdornerCommand = new RelayCommand((obj) =>
            {
               CacheService.Current.ShowAdorner = bool.Parse(obj.ToString());
                LocalClientService.SaveExtend(UserConfiguration, true);
            });
            // Both path commands persist the string form of the parameter before showing it.
            ChangePathCommand = new RelayCommand((obj) =>
            {
                LocalClientService.SetDicStrsTableData("ExportPath", obj.ToString());
                ExportPath = obj.ToString();
            });

            ChangePathCommand2 = new RelayCommand((obj) =>
            {
                LocalClientService.SetDicStrsTableData("TranslatePath", obj.ToString());
                TranslatePath = obj.ToString();
            });

            // The can-execute delegate always returns true, so OK is never disabled.
            OKCommand = new RelayCommand(() =>
            {
                this._notification.Confirmed = true;
                this.FinishInteraction?.Invoke();
            }, () => { return true; });


            // Cancelling first undoes live colour edits from the snapshot, when one exists, then
            // clears any callback items so the caller receives nothing.
            CancelCommand = new RelayCommand(() =>
            {
                if (TmpBrushModels != null)
                {
                    ResetAllColorCommand.Execute(null);
                }

                this._notification.CallBackItems = null;
                this._notification.Confirmed = false;
                this.FinishInteraction?.Invoke();
            });


            // The parameter must be a LocationEnum name; an unchanged location does nothing,
            // otherwise the new value is broadcast and reflected in UserConfig in the callback.
            LocationCommand = new RelayCommand((obj) =>
            {
                var s = obj.ToString();
                if (UserConfiguration.StartLocation != (LocationEnum)Enum.Parse(typeof(LocationEnum), s.ToString()))
                {
                    UserConfiguration.StartLocation = (LocationEnum)Enum.Parse(typeof(LocationEnum), s.ToString());
                    MessageBase.NotifyCallBack("UpdateUserConfigrations", () =>
                    {
                        UserConfig.Location = UserConfiguration.StartLocation;
                    }, UserConfiguration);
                }
            });


            // Switches palette within the checked theme. It acts only when theme or palette
            // differs from the configuration; the callback refreshes the themes, records the
            // palette names and reloads brushes.
            ChangeThemeColorCommand = new RelayCommand((obj) =>
            {
                var model = obj as PaletteModelVModel;
                var themeName = this.Themes.FirstOrDefault(T => T.IsChecked).StyleName;
                var colorName = model.Name;
                // Throws on null if the argument is not a PaletteModelVModel.
                if (UserConfiguration.ThemeName != themeName ||
                UserConfiguration.ColorName != colorName)
                {
                    MessageBase.NotifyCallBack("SetThemeColor",  async () =>
                    {

                        UserConfiguration.ThemeName = themeName;
                        UserConfiguration.ColorName = colorName;
                         this.Themes = new ObservableCollection<StyleToColorVModel>(LocalClientService.GetCurrentThemeColors(CacheService.Current.User.UserName.ToLower(), CacheService.Current.DomainType));

                        var firstName = CacheService.Current.DomainType.ToString();
                        if (CacheService.Current.IsProVersion)
                        {
                            firstName = CacheService.Current.LoginVersionType;
                        }
                        // Here the palette filter keeps entries past index 5, while GetThemeStyles
                        // uses index 12 for the same kind of list.
                        var value = await LocalClientService.GetCustomColorNames(CacheService.Current.User.UserName.ToLower(), this.Themes.FirstOrDefault(T => T.IsChecked).ColorNames.Where(T0 => T0.Name == firstName
                                || this.Themes.FirstOrDefault(T => T.IsChecked).ColorNames.IndexOf(T0) > 5).ToList());
                        var _values = value;

                        // The names are stored under the cached theme name, which may differ from
                        // the themeName chosen above.
                        UserConfiguration.Colors[CacheService.Current.ThemeName] = _values.Select(p => p.Name).ToList();
                        MessageBase.NotifyObject("UpdateUserConfigrations", UserConfiguration);
                        ColorName = model.Name;
                        CustomColorName = ColorName ?? "";

                        GetThemeStyles();
                        InitBrushes();
                    }, (themeName, colorName, model.IsCustom));
                }
            });

            // Switches the style theme; the callback reloads themes and brushes before recording
            // the new name and broadcasting the configuration.
            ChangeThemeCommand = new RelayCommand((obj) =>
            {
                var model = obj as StyleToColorVModel;
                var themeName = model.StyleName;
                // The name box takes the theme name immediately, even when the theme does not
                // change.
                CustomColorName = themeName ?? "";
                if (UserConfiguration.ThemeName != themeName)
                {
                    MessageBase.NotifyCallBack("SetTheme",  async () =>
                    {
                        GetThemeStyles();
                        InitBrushes();

                        UserConfiguration.ThemeName = themeName;
                        MessageBase.NotifyObject("UpdateUserConfigrations", UserConfiguration);
                    }, themeName);
                }
            });

            // The parameter's string form is the language code; the menus are refreshed only after
            // the configuration has been updated.
            ChangeUILangCommand = new RelayCommand((obj) =>
            {
                if (UserConfiguration.UILang != obj.ToString())
                {
                    UserConfiguration.UILang = obj.ToString();
                    MessageBase.NotifyCallBack("UpdateUserConfigrations", () =>
                    {
                        MessageBase.NotifyObject("UpdateLangMenus", UserConfiguration.UILang);
                    }, UserConfiguration);
                }

            });
        }
        #endregion
        #region 方法


        /// <summary>
        /// 更新用户配置
        /// </summary>
        public void UpdateUserConfig()
        {
            // Auto-login without "remember me" is not allowed, so it is switched off and the
            // command stores that change if it differs from the saved value.
            if (IsAutoLogin && !UserConfig.IsRemembered)
            {
                IsAutoLogin = false;
                RemenberAutoLoginCommand.Execute(null);
            }

            // Only a real change of the remember flag is broadcast.
            if (UserConfiguration.IsRemenbered != UserConfig.IsRemembered)
            {
                UserConfiguration.IsRemenbered = UserConfig.IsRemembered;
                MessageBase.NotifyObject("UpdateUserConfigrations", UserConfiguration);
            }
        }
        /// <summary>
        /// 加载后执行的操作(控件已经加载完成)
        /// </summary>
        public async override void LoadedAction()
        {
            // The base action runs here and again inside InitData.
            base.LoadedAction();
            InitData();
            // Called after InitData, because it reads the cache filled during loading; it finishes
            // asynchronously.
            GetThemeStyles();
        }

        /// <summary>
        /// 打开选择图片窗口
        /// </summary>
        /// <returns>对话框结果与所选文件路径</returns>
        internal static (bool?, string) OpenSelectImageWindow()
        {
            // Filter limited to common image extensions; the returned file name is empty when the
            // dialog is cancelled.
            OpenFileDialog _Dialog = new OpenFileDialog
            {
                Filter = "(" + Language.StringLabel_ImageFile + ") | *.png; *.jpg; *.bmp; *.jpeg; *.gif"
            };
            var result = _Dialog.ShowDialog();
            return (result, _Dialog.FileName);
        }

        #endregion
    }
}
