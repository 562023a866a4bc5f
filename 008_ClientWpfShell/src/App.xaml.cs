/*
 * Starts the WPF client. OnStartup reads an optional Custom folder and app.config settings into
 * the shared StaticService.CacheService.Current cache, then sets up logging, language and a named
 * single-instance mutex. It then launches the Bootstrapper and connects to the server through
 * ClientManager. Step order matters because later steps read cache values that earlier ones write,
 * such as DomainType, IsOffVersion, IsCustom and CustomNameShort. Update checking and the server
 * connection run on background tasks and report back through MessageBase notifications. Unhandled
 * exceptions are logged and mapped to localized messages or a forced return to the login view.
 */
using AutoMapper;
using Client.Base.LanguageManager;
using Client.Basic;
using Client.Basic.Basic;
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.Service;
using Client.Service.WcfService;
using StaticService = Client.Service.StaticService;
using Core.ClientService.Client;
using Core.Model;
using Lib.Log;
using NetRpc.Contract;
using STSdb4.WaterfallTree;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Update.Entry;

namespace Client.Wpf.Shell
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Holds the mutex created in CheckTwice for the life of the process, so a second instance
        /// finds the name already taken.
        /// </summary>
        private static Mutex mutex;
        /// <summary>
        /// Default launch arguments. GetSatrtArg replaces them with the real command line when one
        /// is given, and InitKeyVarsFirst swaps in a fixed pair when isDebugShortCut is on.
        /// </summary>
        private String[] startArg = new String[2];
        private static String ProjectName { get; set; }
        /// <summary>
        /// Base of the mutex name. InitStartArgS replaces it with the DomainType and CheckTwice
        /// appends ProjectName, so instances of different editions can run side by side while two
        /// of the same edition cannot.
        /// </summary>
        static string MutexName = "Normal";

        /// <summary>
        /// Set when the server reports the account is in use elsewhere, so that handling runs only
        /// once. DisConnected clears it again at its end.
        /// </summary>
        static bool AccountLoginedOnOtherPlace = false;
        /// <summary>
        /// True from a forced logout until the next Connected event. While it is set,
        /// HandleException stops showing messages for unrecognized exceptions.
        /// </summary>
        static bool isDisconnected = false;
        bool noServer;
        /// <summary>
        /// Callback that InitServer invokes with the connection outcome. CheckClientServer must
        /// assign it before InitServer runs, because InitServer calls it without a null check.
        /// </summary>
        public Action<bool> ClientServerAction { get; set; }

        /// <summary>
        /// Decided in InitKeyVarsFirst and read by Run, HandleSkip and OnStartup to choose the
        /// update path.
        /// </summary>
        bool NeedUpdate;
        /// <summary>
        /// Passed to the updater. HandleSkip sets it from the stored skip settings, and a
        /// menu-triggered check forces it to true.
        /// </summary>
        bool ShowSkip { get; set; }
        /// <summary>
        /// True only for update checks triggered from the menu. It makes CheckIsSkip always allow
        /// the update and decides which of the begin and no-update callbacks the updater receives.
        /// </summary>
        bool IsFromMenu { get; set; }
        bool isDebugShortCut;
        bool isCheckTwice;
        bool isConfigToVersion;

        /// <summary>
        /// Fixes the build-time switches and derives NeedUpdate. It must run after InitDefineArg,
        /// because an OFF edition sets IsOffVersion there, and that turns updating off.
        /// </summary>
        void InitKeyVarsFirst()
        {
            isCheckTwice = true;//多开检查
            isDebugShortCut = false;//设置调试快捷方式启动
            isConfigToVersion = false;//设置由配置文件决定版本
            noServer = false;//无服务启动               
            if (isDebugShortCut)
            {
                startArg = new String[] { "pa", "debug" };//不以默认行为启动
            }

            // A missing NeedUpdate key yields false through GetConfig, so updating needs both the
            // setting and a non-offline edition.
            NeedUpdate = GetConfig<bool>("NeedUpdate")&& !StaticService.CacheService.Current.IsOffVersion;

            // Any non-empty value under this key switches the cache to the secret-text login mode;
            // the value itself is not used here.
            StaticService.CacheService.Current.IsSecretTextLogin = !string.IsNullOrEmpty(GetConfig<string>("ABCDEFG"));

            Log.Info($"<2> InitKeyVarsFirst->{new { NeedUpdate }.ToString()}");
        }

        /// <summary>
        /// Sets the process-wide ServicePointManager protocols to TLS 1.0, 1.1 and 1.2 before any
        /// connection is made. A failure is logged and startup continues.
        /// </summary>
        void SetSSL()
        {
            Log.Info("SetSSL!");
            try
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
            }
        }
        /// <summary>
        /// Order is load-bearing. Custom info comes first because InitBegin takes the project and
        /// log folder names from it. The edition comes next because InitKeyVarsFirst and
        /// InitStartArgS read IsOffVersion and DomainType. Language is set before InitAndRun
        /// because the duplicate-instance dialog uses localized strings.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            InitCutomInfos();
            InitDefineArg(e);
            InitBegin();
            SetSSL();
            InitKeyVarsFirst();

            if (e.Args.Any())
            {
                Log.Info($"StartupEventArgs->{string.Join(",", e.Args)}");
            }

            //---------------------------------------------------------------           
            Init(e);
            // Handlers are attached after Init, which calls base.OnStartup. The dispatcher handler
            // marks exceptions as handled, so the app keeps running after an error.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.Current.DispatcherUnhandledException += Current_DispatcherUnhandledException;
            //---------------------------------------------------------------           

            _ = Task.Run(async () => {

                // The skip decision and any update run on a thread-pool task that is not awaited,
                // so the UI startup below continues without waiting for the update server.
                await HandleSkip(e);
            });
          
            InitLanguage();
            // Must precede InitAndRun, because it sets MutexName, which CheckTwice then extends.
            InitStartArg(e);
            InitAndRun(e);

            // Operating-system details are logged on a pool thread while startup continues.
            LogSysInfos();

            if (e.Args.Any())
            {
                Log.Info(string.Join(",", e.Args));
            }
            if (NeedUpdate)
            {
                // Registered only when updating is on. A later "ChcekUpdate" message from the UI
                // reruns the updater in menu mode with the skip prompt shown; the returned task is
                // not awaited.
                MessageReceiver.MessageReceive(new ViewModelBase(), "ChcekUpdate", ARG =>
                {
                    ShowSkip = true;
                    IsFromMenu = true;
                    UpdateAction();
                });
            }
        }

        /// <summary>
        /// Runs off the UI thread. It first computes ShowSkip from the arguments, then checks for
        /// and applies an update, and finally sends "UpdateServerFinished". When updating is off,
        /// Run sends that notification instead.
        /// </summary>
        private async Task HandleSkip(StartupEventArgs e)
        {
            // isfromskipupdate is true when any argument is exactly "Skip". That makes
            // HandleShowSkip store the supplied preference instead of only reading it.
            ShowSkip = HandleShowSkip(e.Args.Any(x => x == "Skip"), e.Args);

            if (NeedUpdate)
            {
                Log.Info("**************CheckUpdate!");
                await new CheckUpdate2().CheckUpdateAsync(true);
                Log.Info("**************UpdateAction!");
                await UpdateAction();
                MessageBase.NotifyObject("UpdateServerFinished", true);
            }
        }

        /// <summary>
        /// Table name shared by HandleShowSkip and CheckIsSkip. Both key their rows as
        /// "currentVersion,targetVersion" and store "Show" or "Hide".
        /// </summary>
        const string AS = "SkipUpdate";
        private bool HandleShowSkip(bool isfromskipupdate, string[] Args)
        {
            string V = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            bool hasargs = Args.Any();
            string join = hasargs ? string.Join(",", Args) : string.Empty;
            string lastArg = hasargs ? Args.Last() : string.Empty;

            string result = "Show";
            bool resultR = false;
            Log.Info($"<4> HandleShowSkip Start ->{new { isfromskipupdate, hasargs, join, lastArg, V }.ToString()}");
            try
            {
                if (hasargs)
                {
                    string regPattern = @"^[0-9]+\.[0-9]+\.[0-9]+\.[0-9]+$";

                    // Arguments of any other shape leave resultR false, so the prompt is hidden.
                    if (Regex.IsMatch(lastArg, regPattern))
                    {

                        string key = V + "," + lastArg;//不同版本的更新的设置项要获取版本10.0.0.1和10.0.0.0

                        // Last(predicate) throws when every argument equals the version, for
                        // example with a single argument, and the catch then returns false. A
                        // value that is not a bool also leaves the result false.
                        if (bool.TryParse(Args.Last(X => X != lastArg), out bool rR))
                        {
                            //如果配置跳过，设置跳过
                            string setValue = rR ? "Hide" : "Show";

                            if (isfromskipupdate)
                            {
                                STSHelper.SetRow(AS, key, setValue);//保存配置项
                            }
                            // Read back after the optional write, so a stored value wins over the
                            // arguments unless "Skip" was passed.
                            result = STSHelper.FindRecord(AS, (S, T) => S == key);//获取配置项

                            // On a first run the preference gets stored, but result stays empty,
                            // so this call still returns false.
                            if (string.IsNullOrEmpty(result))
                            {
                                STSHelper.SetRow(AS, key, setValue);//保存配置项
                            }

                            resultR = result == "Show";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error($"<4> HandleShowSkip Error ->{ex.Message}", ex);
            }
            Log.Info($"<4> HandleShowSkip Complete ->{new { resultR }.ToString()}");
            return resultR;
        }

        private async void LogSysInfos()
        {
            await Task.Run(() => {
                SysLogHelper.LogOSSystemInfos();
            });
        }

        /// <summary>
        /// Chooses where the edition comes from. With IsStartWithConfig true it uses the
        /// StartCountryArg and StartVersionArg settings; otherwise it uses the fixed values in
        /// InitDefine. A missing key counts as false.
        /// </summary>
        private void InitDefineArg(StartupEventArgs eventArgs)
        {           
            bool isWithConfig = GetConfig<bool>("IsStartWithConfig");

            if (!isWithConfig)
            {
                InitDefine(eventArgs);
            }
            else
            {
                InitDefineWithConfig();
            }
        }
        /// <summary>
        /// Expands a menu name into its sub-menu line. Entries look like "name:sub1:sub2", and the
        /// first entry whose text before the first colon equals menu is returned with colons turned
        /// into commas. Example: menu "A" with entry "A:x:y" gives "A,x,y"; a menu with no entry is
        /// returned unchanged.
        /// </summary>
        private string getMenus(List<string> submenus, string menu)
        {
            var allmenus = submenus.Select(y => y.Split(':')).ToList();
            var allmenuNames = allmenus.Select(x => x.First());

            if (allmenuNames.Contains(menu))
            {
                var allmenu = submenus[allmenuNames.ToList().IndexOf(menu)].Replace(":", ",");

                return allmenu;
            }

            return menu;
        }

        /// <summary>
        /// Turns on the custom edition when a "Custom" folder next to the executable holds files. A
        /// file whose path contains "info.dll" (any case) is read as text. Its first line becomes
        /// CustomName, its second CustomNameShort, and a "menus:a,b" line lists the menus whose
        /// sub-menu lines are collected. Any parse failure, such as a missing menus line or fewer
        /// than two lines, turns IsCustom off again, though CustomFiles stays filled.
        /// </summary>
        private void InitCutomInfos()
        {
            DirectoryInfo di = new DirectoryInfo(System.Windows.Forms.Application.StartupPath);
            DirectoryInfo[] Rs = di.GetDirectories("Custom", SearchOption.TopDirectoryOnly);
            try
            {
                if (Rs.Any())
                {
                    StaticService.CacheService.Current.CustomFiles = Rs.First().GetFiles().Select(x => x.FullName).ToArray();
                    // An empty Custom folder returns early and leaves IsCustom unchanged.
                    if (StaticService.CacheService.Current.CustomFiles.Count() == 0)
                    {
                        return;
                    }
                    StaticService.CacheService.Current.IsCustom = true;
                    MessageBase.IsCustom = true;
                    var infoPath = StaticService.CacheService.Current.CustomFiles.FirstOrDefault(X => X.ToLower().Contains("info.dll"));
                    if (infoPath != null)
                    {
                        var infos = File.ReadAllLines(infoPath, Encoding.Default);

                        // Lines starting with "//" are skipped. First throws when no line starts
                        // with "menus", which lands in the catch. Only the text after the first
                        // colon is used, split on commas.
                        var menus = infos.Where(Y => !Y.StartsWith("//")).Where(T => T.StartsWith("menus")).First().Split(':')[1].Split(',').ToArray();
                        // Pairs every non-comment line with every menu name and keeps the lines
                        // that start with a name, so a line matching two names is kept twice.
                        // getMenus takes the first match.
                        var submenus = infos.Where(Y => !Y.StartsWith("//")).SelectMany(t => menus, (y, k) => new { y, k }).ToList().Where(t => t.y.StartsWith(t.k)).Select(t => t.y).ToList();

                        StaticService.CacheService.Current.CustomAllMenus = menus.Select(menu => getMenus(submenus, menu)).ToArray();
                        // The name lines come from the unfiltered file, so they are its first two
                        // lines even if those start with "//".
                        StaticService.CacheService.Current.CustomName = infos.First();
                        StaticService.CacheService.Current.CustomNameShort = infos.Skip(1).First();
                        MessageBase.CustomName = infos.First();
                        MessageBase.CustomNameShort = infos.Skip(1).First();
                    }
                }
            }
            catch (Exception)
            {
                StaticService.CacheService.Current.IsCustom = false;
                MessageBase.IsCustom = false;
            }
        }
        

        /// <summary>
        /// Reads the debug and language switches from the real arguments. When no arguments were
        /// given and isDebugShortCut is on, it uses the built-in startArg instead.
        /// </summary>
        private void InitStartArg(StartupEventArgs e)
        {
            GetSatrtArg(e);

            if (e.Args.Count() == 0 && isDebugShortCut)
            {
                InitStartArgS(startArg);
            }
            else
            {
                InitStartArgS(e.Args);
            }
        }

        /// <summary>
        /// Run does all the startup work; the administrator check afterwards only logs.
        /// </summary>
        private void InitAndRun(StartupEventArgs e)
        {
            Run(e);

            if (IsAdministrator())
            {
                Log.Info("IsAdministrator");
            }
            else
            {
                Log.Info("Is Non-Administrator");
            }
        }

        /// <summary>
        /// Applies the configured edition only when both StartCountryArg and StartVersionArg are
        /// set. Otherwise DomainType keeps whatever value it already held.
        /// </summary>
        void InitDefineWithConfig()
        {
            var arg0 = GetConfig<string>("StartCountryArg");
            var StartVersionArg = GetConfig<string>("StartVersionArg");
            if (!string.IsNullOrEmpty(arg0) && !string.IsNullOrEmpty(StartVersionArg))
            {
                Log.Info($"StartVersionArg->{StartVersionArg}");
                GetDomainTypeString(StartVersionArg);
            }
        }

        /// <summary>
        /// Maps an edition code to cache flags. The match is case-sensitive, and an unknown code
        /// falls back to DomainType.None. Two codes store literal strings rather than DomainType
        /// names.
        /// </summary>
        private static void GetDomainTypeString(string StartVersionArg)
        {
            switch (StartVersionArg)
            {
                case "LE"://中国基础
                    StaticService.CacheService.Current.DomainType = DomainType.LE.ToString();
                    break;
                case "BO"://亚洲物联网
                    StaticService.CacheService.Current.DomainType = "Bo";
                    break;
                case "FI"://亚洲基础
                    StaticService.CacheService.Current.DomainType = DomainType.Fi.ToString();
                    break;
                case "IN"://亚洲物联网
                    StaticService.CacheService.Current.DomainType = DomainType.In.ToString();
                    break;
                case "PA"://亚洲优控
                    StaticService.CacheService.Current.DomainType = DomainType.Pa.ToString();
                    break;
                case "BI"://亚洲打标
                    StaticService.CacheService.Current.DomainType = DomainType.Bi.ToString();
                    break;
                case "CB":
                    StaticService.CacheService.Current.DomainType = DomainType.CB.ToString();
                    break;
                case "CF":
                    StaticService.CacheService.Current.DomainType = DomainType.CF.ToString();
                    break;
                case "FT":
                    StaticService.CacheService.Current.DomainType = DomainType.FT.ToString();
                    break;
                // The offline edition reads OffType and OffVersionLangCodes from config. A missing
                // or invalid OffType makes Enum.Parse throw, and a missing OffVersionLangCodes
                // makes Split throw, both during startup.
                case "OFF":
                    StaticService.CacheService.Current.DomainType = DomainType.None.ToString();
                    StaticService.CacheService.Current.IsOffVersion = true;
                    StaticService.CacheService.Current.OffType = (StaticService.OffType)Enum.Parse(typeof(StaticService.OffType), GetConfig<string>("OffType"));
                    StaticService.CacheService.Current.OffVersionLangCodes = GetConfig<string>("OffVersionLangCodes").Split(',');
                    break;
                // The foreign flag is written to both the cache and ClientBase. InitLanguage and
                // UpdateAction read it from the cache.
                case "FOREIGN":
                    StaticService.CacheService.Current.DomainType = DomainType.None.ToString();
                    StaticService.CacheService.Current.IsForeignVersion = true;
                    ClientBase.IsForeignVersion = true;
                    break;
                case "PRO":
                    StaticService.CacheService.Current.DomainType = "Pro";
                    StaticService.CacheService.Current.IsProVersion = true;
                    break;
                default:
                    StaticService.CacheService.Current.DomainType = DomainType.None.ToString();
                    break;
            }
        }


        /// <summary>
        /// Sets the edition from the fixed assignments below. The first command-line argument is
        /// used as an edition code only while classicIsSet stays false.
        /// </summary>
        private void InitDefine(StartupEventArgs eventArgs)//根据项目不同修改的内容
        {
            StaticService.CacheService.Current.DomainType = DomainType.None.ToString();
            StaticService.CacheService.Current.LoginVersionType = "Normal";
            var classicIsSet = false;
            ////CTC专版（勿删除）-------------
            StaticService.CacheService.Current.DomainType = DomainType.CB.ToString();
            classicIsSet = true;
            StaticService.CacheService.Current.LoginVersionType = "CollegeBase";
            ////------------

            if (!classicIsSet)
            {
                if (eventArgs.Args.Any())
                {
                    GetDomainTypeString(eventArgs.Args.First());
                }
            }
        }

        /// <summary>
        /// Flags are matched case-insensitively anywhere in the list, so "DEBUG" also sets IsDebug.
        /// MutexName is then seeded from DomainType, so InitDefineArg must already have run.
        /// </summary>
        private static void InitStartArgS(string[] arg)
        {
            if (arg.Any(X => X.ToLower() == "debug"))
            {
                StaticService.CacheService.Current.IsDebug = true;
            }
            if (arg.Any(X => X.ToLower() == "admindebug"))
            {
                StaticService.CacheService.Current.IsAdminDebug = true;
            }
            if (arg.Any(X => X.ToLower() == "TestFirstMemory".ToLower()))
            {
                StaticService.CacheService.Current.IsTestFirstMemory = true;
            }

            Log.Info($"IsDebug->{StaticService.CacheService.Current.IsDebug},IsAdminDebug->{StaticService.CacheService.Current.IsAdminDebug}->>{string.Join(",", arg)}");
            MutexName = StaticService.CacheService.Current.DomainType.ToString();

            // When EnableSepicalLang is true, the configured language replaces the culture-based
            // choice InitLanguage made just before. A missing key counts as false.
            var EnableSepicalLang = GetConfig<bool>("EnableSepicalLang");
            StaticService.CacheService.Current.IsSepicalLang = EnableSepicalLang;
            if (StaticService.CacheService.Current.IsSepicalLang)
            {
                StaticService.CacheService.Current.SepicalLang = GetConfig<string>("SepicalLang");
                LanguageManager.SetLanguage(StaticService.CacheService.Current.SepicalLang, AppType.BasedTelbezo, null);
            }
        }

        /// <summary>
        /// Checks for another instance first, so a duplicate exits before connecting or showing the
        /// UI; then one of three launch paths runs. The final notification carries IsInitConnected
        /// as it is at that moment. Because the connection runs asynchronously it may still be
        /// false, and CheckClientServer sends its own result later.
        /// </summary>
        private void Run(StartupEventArgs e)
        {
            if (isCheckTwice)
            {
                CheckTwice();
            }
            if (noServer)
            {
                RunWithNoServer(e);
            }
            else if (NeedUpdate)
            {
                Log.Info($"RunWithUpdate!");
                RunWithUpdate(e);
            }
            else
            {
                Log.Info($"RunWithoutUpdate!");
                RunWithoutUpdate(e);
                MessageBase.NotifyObject("UpdateServerFinished", true);
            }
            MessageBase.NotifyObject("ClientServerFinished", StaticService.CacheService.Current.IsInitConnected);
        }
        /// <summary>
        /// 启动App
        /// </summary>
        private static void RunApplication()
        {
            // Bootstrapper.Run creates and shows the main UI.
            Bootstrapper bootstrapper = new Bootstrapper();
            bootstrapper.Run();
        }

        #region Administrator

        /// <summary>
        /// Checks whether the current Windows identity is in the built-in Administrators role; the
        /// result is only logged.
        /// </summary>
        public static Boolean IsAdministrator()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        #endregion
        //---------------------------------------------------------------

        private void GetSatrtArg(StartupEventArgs e)
        {
            // Real arguments always win over the built-in startArg.
            if (e.Args.Count() != 0)
            {
                startArg = e.Args;
            }
            else if (isDebugShortCut)
            {
                MessageBox.Show("Debug！");
            }
        }

        /// <summary>
        /// async void: Run regains control as soon as the connection attempt awaits. The UI is
        /// shown first, and the connection result arrives later through ClientServerAction.
        /// </summary>
        private async void RunWithoutUpdate(StartupEventArgs e)
        {
            RunApplication();
            await CheckClientServer();
        }


        /// <summary>
        /// Uses the Version setting only when isConfigToVersion is on, and the assembly version
        /// otherwise. The result is stored in the cache.
        /// </summary>
        private string GetVersion()
        {
            string version = null;
            if (isConfigToVersion)
            {
                version = GetConfig<string>("Version");
            }
            else
            {
                version = Assembly.GetExecutingAssembly().GetName().Version.ToString();//程序集版本为准
            }
            StaticService.CacheService.Current.Version = version;
            return version;
        }

        /// <summary>
        /// Launch path without a server connection. It marks the cache as IsNoServer, clears the
        /// local STS store and records version info when STSHelper reports a clear is needed, then
        /// shows the UI.
        /// </summary>
        private void RunWithNoServer(StartupEventArgs e)
        {
            string version = GetVersion();

            StaticService.CacheService.Current.ViewProcess = StaticService.CurrentViewProcess.LoginView;//进程比对
            STSHelper.SetString(version, StaticService.CacheService.Current.DomainType.ToString(), StaticService.CacheService.Current.DomainPathUnique, "TELBEZO");

            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.Current.DispatcherUnhandledException += Current_DispatcherUnhandledException;

            base.OnStartup(e);

            StaticService.CacheService.Current.IsNoServer = true;
            STSHelper.SetString(version, StaticService.CacheService.Current.DomainType.ToString(), StaticService.CacheService.Current.DomainPathUnique, "TELBEZO");

            if (STSHelper.NeedClearSTSDB())
            {
                STSHelper.ClearSTSDB(StaticService.CacheService.Current.DomainType.ToString());
                STSHelper.SetVersionInfo();
            }

            RunApplication();
        }

        #region Test

        private static void TestLocalDB()
        {
        }

        #endregion

        /// <summary>
        /// Starts the connection on a thread-pool task and shows the UI right away without waiting
        /// for it.
        /// </summary>
        private void RunWithUpdate(StartupEventArgs e)
        {
            string currentPath = System.Environment.CurrentDirectory; //当前程序集所在目录

            Version version = new Version(GetVersion());//获取客户端版本 
            var updatePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StaticService.CacheService.Current.DomainPathUnique + $"\\Update");

            _ = Task.Run(async () =>
            {
                await CheckClientServer();
            });
            RunApplication();
        }

        /// <summary>
        /// Builds the updater parameters and runs the updater. The tag sent is "Foreign" for the
        /// foreign edition, CustomNameShort when a custom edition has one, and DomainType
        /// otherwise. The error and begin callbacks use Dispatcher.Invoke so their work runs on the
        /// UI thread.
        /// </summary>
        public async Task UpdateAction()
        {
            var updateInfo = new
            {
                ServerIP = GetConfig<string>("UpdateIP"),
                Port = GetConfig<int>("UpdatePort"),
                Server = GetConfig<string>("UpdateIP"),
                UpdatePort = GetConfig<int>("UpdatePort"),
                Version = Assembly.GetExecutingAssembly().GetName().Version,
                UpdateType = default(UpdateType),
                Tag = StaticService.CacheService.Current.IsForeignVersion ? "Foreign" : !StaticService.CacheService.Current.IsCustom || string.IsNullOrEmpty(StaticService.CacheService.Current.CustomNameShort) ? StaticService.CacheService.Current.DomainType.ToString() : StaticService.CacheService.Current.CustomNameShort
            };

            var updateEntryParas = new UpdateEntryParas()
            {
                Port = updateInfo.UpdatePort,
                Server = updateInfo.ServerIP,
                Version = updateInfo.Version,
                Tag = updateInfo.Tag,
                Type = updateInfo.UpdateType,
                UpdateName = StaticService.CacheService.Current.DomainPathUnique,
                UILang = StaticService.CacheService.Current.SepicalLang,
                IsForeignVersion = StaticService.CacheService.Current.IsForeignVersion,
                ShowSkip = ShowSkip,
                IsFromMenu = IsFromMenu,
                ErrorAction = (ex) =>
                {
                    Dispatcher.Invoke(new Action(() =>
                    {
                        Log.Error($"Update Error -> {ex.Message}", ex);
                    }));
                },
                BeginUpdateAction = !IsFromMenu ? new Action(() =>
                {
                    // Supplied only for automatic checks. It sets IsUpdating and sends "Updating"
                    // so the UI can react.
                    Dispatcher.Invoke(new Action(() =>
                    {
                        Log.Info("Need Update!-> Start!");
                        StaticService.CacheService.Current.IsUpdating = true;
                        MessageBase.Notify("Updating", "");
                    }));
                }) : null,
                NoUpdateToMenuAction = IsFromMenu?new Action(() => {
                    // Supplied only for menu checks, so a user who asked for an update is told
                    // when none exists.
                    MessageBase.Notify("NoUpdateToMenu", "");
                }):null
            };
            
            UpdateEntry update = new UpdateEntry(updateEntryParas)
            {
                CheckIsSkip = (string str) =>
                {
                    // Returns whether the update for version str goes ahead. Menu checks always
                    // proceed. Otherwise the stored row for "currentVersion,str" decides; a
                    // missing row is stored as "Show" and allowed, and any error also allows the
                    // update.
                    try
                    {
                        if (IsFromMenu)
                        {
                            return true;
                        }
                       
                            string V = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                            string key = V + "," + str;//不同版本的更新的设置项要获取版本10.0.0.1和10.0.0.0
                            string result = STSHelper.FindRecord(AS, (S, T) => S == key);//获取配置项

                            if (string.IsNullOrEmpty(result))
                            {
                                STSHelper.SetRow(AS, key, "Show");//保存配置项
                                result = "Show";
                            }
                            return result == "Show";
                        
                       
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"CheckIsSkip->{ex.Message}", ex);
                    }
                    return true;//默认执行更新操作
                }
            };

            // Awaited, so HandleSkip sends "UpdateServerFinished" only after the updater returns.
            await update.Update();
        }


        /// <summary>
        /// Deletes the Update folder under the current directory on a pool thread; errors are only
        /// logged.
        /// </summary>
        private void CheckUpdatePath()
        {
            Task.Run(() =>
            {
                try
                {
                    string cachePath = Path.Combine(Environment.CurrentDirectory, "Update");
                    if (Directory.Exists(cachePath))
                    {
                        DirectoryInfo directory = new DirectoryInfo(cachePath);
                        directory.Delete(true);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error($"CheckUpdatePath->{ex.Message}", ex);
                }

            });
        }

        /// <summary>
        /// Sets the project name and log location. ProjectName is the assembly name unless the
        /// custom edition supplies CustomNameShort, so InitCutomInfos must run first. A folder of
        /// that name is created under the user's Documents folder. Logs go to LocalApplicationData
        /// under DomainPathUnique, or under CustomNameShort for custom editions, for example
        /// "...\Local\&lt;CustomNameShort&gt;\Log\".
        /// </summary>
        private void InitBegin()
        {
            ProjectName = Assembly.GetExecutingAssembly().GetName().Name;
            StaticService.CacheService.Current.ProjectName = ProjectName;

            if (StaticService.CacheService.Current.IsCustom)
            {
                ProjectName = StaticService.CacheService.Current.CustomNameShort;
                StaticService.CacheService.Current.ProjectName = ProjectName;
            }

            if (!Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ProjectName)))
            {
                Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ProjectName));
            }

            Log.Init();
            var NLogSavePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StaticService.CacheService.Current.DomainPathUnique + "\\Log\\");

            if(StaticService.CacheService.Current.IsCustom)
            {
                NLogSavePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StaticService.CacheService.Current.CustomNameShort + "\\Log\\");
            }

            // The path has to be set before ReConfig so that the logger picks it up.
            Log.NLogSavePath = NLogSavePath;
            Log.ReConfig();

            Log.Info($"<1> InitBegin->{new { Log.NLogSavePath, StaticService.CacheService.Current.DomainType ,StaticService.CacheService.Current.IsForeignVersion ,StaticService.CacheService.Current.IsCustom}.ToString()}");
        }

        #region Common

        /// <summary>
        /// Reads an appSettings value and converts it to T. A missing key returns default(T): false
        /// for bool, 0 for int and null for string. Malformed bool, int or CountryRegion text
        /// throws from Parse. For any other T the raw string goes through the dynamic conversion,
        /// which works for string.
        /// </summary>
        private static T GetConfig<T>(string name)
        {
            string value = System.Configuration.ConfigurationManager.AppSettings[name];

            if (value != null)
            {
                if (typeof(T) == typeof(bool))
                {                   
                    var rValue = bool.Parse(value);
                    // The dynamic cast lets the runtime binder convert the parsed value to T,
                    // which a direct cast to a generic parameter would not allow.
                    return (dynamic)rValue;
                }
                else if (typeof(T) == typeof(int))
                {
                    var rValue = int.Parse(value);
                    return (dynamic)rValue;
                }
                else if (typeof(T) == typeof(CountryRegion))
                {
                    var rValue = (CountryRegion)Enum.Parse(typeof(CountryRegion), value.ToString());
                    return (dynamic)rValue;
                }
                return (dynamic)value;
            }
            return default(T);
        }

        #endregion

        /// <summary>
        /// Starts the updater executable from the temp folder under DomainPathUnique with eight
        /// quoted arguments. They are the install directory, ServerIP, DomainType,
        /// DomainPathUnique, the local update folder, the current version, the download path and
        /// this process ID.
        /// </summary>
        private static void Update(string downPath)
        {
            Process process = new Process();//创建进程对象
            process.StartInfo.FileName = Path.Combine(Path.GetTempPath(), StaticService.CacheService.Current.DomainPathUnique.ToString() + "\\TmpUpdate\\Update For " + ProjectName + ".exe");
            var currentPath = Environment.CurrentDirectory; //当前程序集所在目录
            var currentPID = Process.GetCurrentProcess().Id;
            process.StartInfo.Arguments = $" {QuoteArgument(currentPath)} {QuoteArgument(ConfigurationManager.AppSettings["ServerIP"])} {QuoteArgument(StaticService.CacheService.Current.DomainType.ToString())} {QuoteArgument(StaticService.CacheService.Current.DomainPathUnique.ToString())} {QuoteArgument(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StaticService.CacheService.Current.DomainPathUnique + $"\\Update"))} {QuoteArgument(Assembly.GetExecutingAssembly().GetName().Version.ToString())} {QuoteArgument(downPath)} {QuoteArgument(currentPID.ToString())}";
            process.Start();//启动程序
        }

        /// <summary>
        /// Quotes one argument so it parses back unchanged under the standard Windows command-line
        /// rules. Backslashes before a quote are doubled and the quote is escaped, and trailing
        /// backslashes are doubled before the closing quote. Examples: C:\dir\ becomes "C:\dir\\",
        /// a"b becomes "a\"b", and null becomes "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            var builder = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                // Pending backslashes are written only when a non-backslash arrives: 2n+1 of them
                // before a quote, n before any other character.
                builder.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                builder.Append(c);
                backslashes = 0;
            }
            builder.Append('\\', backslashes * 2);
            return builder.Append('"').ToString();
        }

        /// <summary>
        /// Common setup for every launch path. It stores the version, starts on the login view,
        /// runs the base startup, configures AutoMapper, and writes the version and domain into the
        /// local STS store.
        /// </summary>
        private void Init(StartupEventArgs e)
        {
            string version = GetVersion();

            StaticService.CacheService.Current.ViewProcess = StaticService.CurrentViewProcess.LoginView;//进程比对

            base.OnStartup(e);
            InitAutoMapper();

            STSHelper.SetString(version, StaticService.CacheService.Current.DomainType.ToString(), StaticService.CacheService.Current.DomainPathUnique, "TELBEZO");

            Log.Info($"<3> Init->{new { version, StaticService.CacheService.Current.DomainPathUnique }.ToString()}");
        }
        #region Client

        /// <summary>
        /// Installs the ClientServerAction callback, then connects. On failure it pings
        /// PingAddress, except in offline editions, only to log reachability; it then activates the
        /// main window and sends "ClientServerFinished" false. On success it sends true. Both
        /// notifications go through the dispatcher because the callback may run off the UI thread.
        /// </summary>
        private async Task CheckClientServer()
        {
            ClientServerAction = async (obj) =>
            {
                // The lambda is async but typed as Action<bool>, so it runs as async void, and
                // InitServer does not wait for the ping.
                if (!bool.Parse(obj.ToString()))
                {
                    if (!StaticService.CacheService.Current.IsOffVersion)
                    {
                        string pingAddress = GetConfig<string>("PingAddress");
                        bool state = await Ping(pingAddress);
                        if (state)
                        {
                            Log.Info($"Ping->{pingAddress} OK!");
                        }
                        else
                        {
                            Log.Info($"Ping->{pingAddress} Failed!");
                        }
                    }
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        Application.Current.MainWindow.Activate();

                        Log.Info($"CheckClientServer->{Controls.Base.LangHelper.Language.StringError_ServerConnectedFailed}");
                        MessageBase.NotifyObject("ClientServerFinished", false);
                    }));
                }
                else
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        MessageBase.NotifyObject("ClientServerFinished", true);
                    }));
                }
            };
            // The bool result is not used; outcomes travel through ClientServerAction instead.
            bool result =  await InitClientServer();
        }
        private async Task<bool> InitClientServer()
        {
            bool result =  await InitServer();

            return result;
        }
        #endregion
        /// <summary>
        /// Single-instance guard. It records process info, builds the mutex name from the edition
        /// plus the project name (for example "CB" followed by the project name), and asks to own
        /// that named mutex. If the name already exists, another instance of the same edition is
        /// running, and HandleTwice shows a message and ends the process.
        /// </summary>
        private void CheckTwice()
        {
            LocalClientService client = new LocalClientService();
            client.SaveProcessInfo();
            Log.Info($"******************************************");
            Log.Info($"CheckTwice Start！Current Process ID->{Process.GetCurrentProcess().Id.ToString()}");

            MutexName += ProjectName;

            bool createNew;
            mutex = new Mutex(true, MutexName, out createNew);
            Process[] aProcess = Process.GetProcesses();
            // This count is only logged; the decision comes from createNew.
            Log.Info($"CheckTwice Count->！{aProcess.Count(T => T.ProcessName == ProjectName).ToString()}");
            if (!createNew)
            {
                Log.Info($"CheckTwice Exists！");
                Process[] aa = Process.GetProcessesByName(ProjectName);
                Log.Info($"CheckTwice Exists！Count->{aa.Length}");
                var s = string.Join(",", aa.Select(T => T.Id.ToString()));
                Log.Info($"CheckTwice Exists！IDS->{s}");

                Log.Info($"CheckTwice Exit Current Process ID->{Process.GetCurrentProcess().Id.ToString()}");
                Log.Info($"******************************************");
                HandleTwice();
            }
            Log.Info($"CheckTwice OK!");
            Log.Info($"******************************************");

        }

        /// <summary>
        /// Builds the "already running" message. It substitutes the custom short name, or a fixed
        /// name for offline type A custom editions, and appends the mutex name. Clicking OK exits
        /// with the current exit code.
        /// </summary>
        private void HandleTwice()
        {
            String title = Controls.Base.LangHelper.Language.StringMsg_Tip;
            string message = Controls.Base.LangHelper.Language.StringError_TELBEZOHasRun;

            if (StaticService.CacheService.Current.IsCustom)
            {
                if (!string.IsNullOrEmpty(StaticService.CacheService.Current.CustomNameShort))
                {
                    message = Controls.Base.LangHelper.Language.ReplaceCustom(message, StaticService.CacheService.Current.CustomNameShort);
                }
                if (StaticService.CacheService.Current.IsOffVersion)
                {
                    if (StaticService.CacheService.Current.OffType == StaticService.OffType.A)
                    {
                        message = Controls.Base.LangHelper.Language.ReplaceCustom(message, "AIMT");
                    }
                }
            }

            MessageBoxResult r3 = MessageBox.Show(message + $" (Edition - {MutexName})", title, MessageBoxButton.OK);
            if (r3 == MessageBoxResult.OK)
            {
                Environment.Exit(Environment.ExitCode);
            }
        }

        #region Client


        /// <summary>
        /// Connects with ClientManager. ServerDomain and ServerIP are both required; otherwise the
        /// app shows an error and exits with -1. The primary address is the domain saved after the
        /// last successful connection, falling back to ServerDomain. Example: ServerDomain "d1",
        /// ServerIP "a,b" and saved "d0" give primary "d0" with fallbacks "d1","a","b". With
        /// nothing saved, the primary is "d1" and the fallbacks are "a","b".
        /// </summary>
        private async Task<bool> InitServer()
        {
            string serverDomain = GetConfig<string>("ServerDomain");
            string serverIP = GetConfig<string>("ServerIP");
            if (string.IsNullOrEmpty(serverDomain) || string.IsNullOrEmpty(serverIP))
            {
                MessageBox.Show("ConfigError!");
                Environment.Exit(-1);
            }

            List<string> serverList = new List<string>();//需要连接的服务器列表（除域名以外）
            if (!string.IsNullOrEmpty(serverIP))
            {
                serverList = serverIP.Split(',').ToList();
            }
            string memoryDomain = TryGetConnectDomain();//审批过域名的

            if (string.IsNullOrEmpty(memoryDomain))
            {
                memoryDomain = serverDomain;
            }
            else
            {
                serverList.Insert(0, serverDomain);//不包括上次审批过的域名，用新配置文件设置的域名来保存到本地。
            }
            int port = GetConfig<int>("ClientManagerPort");
            // Removes the primary from the fallback list so it is not tried twice.
            serverList = serverList.Where(t => t != memoryDomain).ToList();
            Log.Info($"Connect to Server {memoryDomain}({string.Join(",", serverList)}),{port},({Path.Combine(Path.GetTempPath(), StaticService.CacheService.Current.DomainPathUnique)}) Start!");
            try
            {
                // Connection data is kept under a temp-folder path named by DomainPathUnique.
                ClientManager.Init(memoryDomain, serverList, port, Path.Combine(Path.GetTempPath(), StaticService.CacheService.Current.DomainPathUnique));
                Log.Info($"Connect to Server {serverDomain}({serverIP}) 1 -> {DateTime.Now.ToString("HH:mm:ss.ffff")}!");
               
                var result = await ClientManager.ConnectAsync();

                // A non-empty result from ConnectAsync is saved as the next primary domain.
                if (!string.IsNullOrEmpty(result))
                {
                    //领证成功后，把当前使用的网站保存到本地其保存为域名访问。
                    TryGetConnectDomain(result);
                }
               
                Log.Info($"Connect to Server {serverDomain}({serverIP}) 2 -> {DateTime.Now.ToString("HH:mm:ss.ffff")}!");
                // Event handlers are attached only after a successful connect; when ConnectAsync
                // throws they are never attached.
                ClientManager.AccountLoginedOnOtherPlace += ClientManager_AccountLoginedOnOtherPlace;
                ClientManager.DisConnected += ClientManager_DisConnected;
                ClientManager.Connected += ClientManager_Connected;
                Log.Info($"Connect to Server {serverDomain}({serverIP}) Ok!");
                StaticService.CacheService.Current.IsInitConnected = true;
            }
            catch (Exception ex)
            {
                Log.Error($"InitServer Error!->{serverDomain}({serverIP})", ex);
                this.ClientServerAction(false);
                return false;
            }
            this.ClientServerAction(true);
            return true;
        }

        /// <summary>
        /// Reads or writes the saved domain in a fixed STS table. With no argument it returns the
        /// stored value; with one it stores it and returns it.
        /// </summary>
        private string TryGetConnectDomain(string connectStr="")
        {
            string TableName = "Globle_NetWork_Table";
            string key = "Domain";
            if (string.IsNullOrEmpty(connectStr))
            {              
               var result =  STSHelper.FindRecord(TableName, (Y, K) => Y == key);
                return result;
            }
            else
            {
                STSHelper.SetRow(TableName,key,connectStr);
                return connectStr;
            }
        }

        /// <summary>
        /// Sends one ICMP echo with a 10-second timeout. Any exception, for example for an empty
        /// host, returns false.
        /// </summary>
        private async static Task<bool> Ping(string host)
        {
            try
            {
                Ping p = new Ping();
                Log.Info($"Ping-> Start!");
                PingReply reply = await p.SendPingAsync(host, 10000);//等待时间，超时报错
                Log.Info($"Ping->{reply.Status.ToString()}");
                return reply.Status == IPStatus.Success;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
                return false;
            }
        }
        /// <summary>
        /// The flag makes only the first notice trigger DisConnected; later ones are ignored until
        /// DisConnected clears it.
        /// </summary>
        private void ClientManager_AccountLoginedOnOtherPlace(object sender, EventArgs e)
        {
            if (!AccountLoginedOnOtherPlace)
            {
                AccountLoginedOnOtherPlace = true;
                DisConnected();
            }
        }
        /// <summary>
        /// Clears isDisconnected so HandleException shows generic errors again.
        /// </summary>
        private void ClientManager_Connected(object sender, EventArgs e)
        {         
            isDisconnected = false;
            Log.Info($"ClientManager_Connected !!!!");
            MessageBase.NotifyObject("NetDisConnected", false);
        }

        /// <summary>
        /// Ordinary drops are reported to the UI. Drops caused by a login elsewhere are not, since
        /// DisConnected already handled them.
        /// </summary>
        private void ClientManager_DisConnected(object sender, EventArgs e)
        {
            Log.Info($"ClientManager_DisConnected->AccountLoginedOnOtherPlace:{AccountLoginedOnOtherPlace.ToString()}");
            if (!AccountLoginedOnOtherPlace)
            {
                //异地登录时与服务端的断开会影响本地的提示功能（只有重启才会正常使用）， 故屏蔽此处
                MessageBase.NotifyObject("NetDisConnected", true);
            }
        }



        /// <summary>
        /// Handles a forced logout on the UI thread. On the home view it asks whether to restart or
        /// dispose; on the login view it shows a communication error. It then clears
        /// AccountLoginedOnOtherPlace and sets the login view state. isDisconnected stays set until
        /// the next Connected event.
        /// </summary>
        private void DisConnected()
        {
            isDisconnected = true;
            Log.Info("ClientManager_DisConnected");
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                if (StaticService.CacheService.Current.ViewProcess == StaticService.CurrentViewProcess.HomeView)
                {
                    RequestViewHelper.Confirm(Controls.Base.LangHelper.Language.StringError_AccountLoginedOnOtherPlace, () =>
                    {
                        MessageBase.Notify("HandleRestart", "");
                    }, () =>
                    {
                        MessageBase.Notify("DisposeNotify", "");
                    }, ConfirmType.model);
                }
                else if (StaticService.CacheService.Current.ViewProcess == StaticService.CurrentViewProcess.LoginView)
                {
                    RequestViewHelper.Info(Controls.Base.LangHelper.Language.StringError_CommunicationException);
                }
                AccountLoginedOnOtherPlace = false;
                StaticService.CacheService.Current.ViewProcess = StaticService.CurrentViewProcess.LoginView;
            }));
        }
        #endregion

        #region AutoMapper
        /// <summary>
        /// Configures the static AutoMapper instance with a single map.
        /// </summary>
        private void InitAutoMapper()
        {
            Mapper.Initialize((ctx) =>
            {
                ctx.CreateMap<MapperModel1, MapperModel2>();
            });
        }
        #endregion

        #region Language

        /// <summary>
        /// Picks the UI language from the current thread culture. Foreign editions keep th-TH,
        /// zh-CN or ko-KR, other editions keep zh-CN or ko-KR, and everything else becomes en-US,
        /// so ja-JP gives en-US. InitStartArgS may override this choice afterwards.
        /// </summary>
        private static void InitLanguage()
        {
            if (StaticService.CacheService.Current.IsForeignVersion)
            {
                StaticService.CacheService.Current.SepicalLang = Thread.CurrentThread.CurrentCulture.Name != "th-TH" && Thread.CurrentThread.CurrentCulture.Name != "zh-CN" && Thread.CurrentThread.CurrentCulture.Name != "ko-KR" ? "en-US" : Thread.CurrentThread.CurrentCulture.Name;
            }
            else
            {
                StaticService.CacheService.Current.SepicalLang = Thread.CurrentThread.CurrentCulture.Name != "zh-CN" && Thread.CurrentThread.CurrentCulture.Name != "ko-KR" ? "en-US" : Thread.CurrentThread.CurrentCulture.Name;
            }
            LanguageManager.SetLanguage(StaticService.CacheService.Current.SepicalLang, AppType.BasedTelbezo, new LangUnit2());
        }
        #endregion 
        #region Exception

        /// <summary>
        /// Marking the exception as handled keeps the dispatcher running after the message is
        /// shown.
        /// </summary>
        private void Current_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            HandleException(e);
            e.Handled = true;//设置为已处理异常
        }

        /// <summary>
        /// Logs the exception, then branches on its type. The specific FaultException&lt;T&gt;
        /// cases come before the general FaultException case because those types derive from it.
        /// Login-related faults share the once-only AccountLoginedOnOtherPlace guard with the event
        /// handler. Unrecognized exceptions are shown only while isDisconnected is false, so a
        /// forced logout does not bury the user in follow-up errors.
        /// </summary>
        private void HandleException(System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {

            LogError(e);

            if (e.Exception is LanguageException)
            {
                return;
            }
            //-> Exception
            else if (e.Exception is STSdb4.WaterfallTree.STSDBMessageException)
            {
                ShowInfo((e.Exception as STSdb4.WaterfallTree.STSDBMessageException).Message);
            }
            else if (e.Exception is STSdb4.WaterfallTree.STSDBException)
            {
                //STSDBException-> 清除本地信息              
                Log.Info($"STSDBException-> ClearSTSDB!");
                // A store error clears the local store for this domain path without telling the
                // user.
                STSHelper.ClearSTSDB(StaticService.CacheService.Current.DomainPathUnique);
            }
            else if (e.Exception is System.ServiceModel.FaultException<UserLoginedOnOtherPlaceException>)
            {
                if (AccountLoginedOnOtherPlace)
                {
                    return;
                }
                AccountLoginedOnOtherPlace = true;
                DisConnected();
            }
            else if (e.Exception is System.ServiceModel.FaultException<DongleValidateAndMachineCodeOverLimitException>)
            {
                ShowInfo(Controls.Base.LangHelper.Language.StringMsg_DongleValidateException + Controls.Base.LangHelper.Language.StringError_MachineCodeOverLimitException);
            }
            else if (e.Exception is FaultException<WordsIsNotEnoughException>)
            {
                FaultException<WordsIsNotEnoughException> fault = e.Exception as FaultException<WordsIsNotEnoughException>;
                Log.Info($"CheckWords->{fault.Detail.CheckWords.ToString()}");
                Log.Info($"RemainWords->{fault.Detail.RemainWords.ToString()}");

                // Shows CheckWords minus RemainWords, for example 500 - 320 gives 180.
                ShowInfo($"{Controls.Base.LangHelper.Language.StringError_WordsIsNotEnoughException}({Controls.Base.LangHelper.Language.StringLabel_CheckWords}{(fault.Detail.CheckWords - fault.Detail.RemainWords)})");
            }
            else if (e.Exception is FaultException<DueDateIsExpiredException>)
            {
                FaultException<DueDateIsExpiredException> fault = e.Exception as FaultException<DueDateIsExpiredException>;
                // DueDate is nullable; without it, the message ends with empty parentheses.
                if (fault.Detail.DueDate != null)
                {
                    ShowInfo($"{Controls.Base.LangHelper.Language.StringError_DueDateIsExpiredException}{((DateTime)fault.Detail.DueDate).ToString("yyyy-MM-dd")}{Controls.Base.LangHelper.Language.StringLabel_Due}。");
                }
                else
                {
                    ShowInfo($"{Controls.Base.LangHelper.Language.StringError_DueDateIsExpiredException}()");
                }
            }
            else if (e.Exception is FaultException<UserNotLoginedException>)
            {
                // The message is shown every time, but the forced logout happens only once.
                ShowInfo(Controls.Base.LangHelper.Language.StringError_UserNotLoginedException);
                if (AccountLoginedOnOtherPlace)
                {
                    return;
                }
                AccountLoginedOnOtherPlace = true;
                DisConnected();
            }
            else if (e.Exception is FaultException<DataCenterRequestException>)
            {
                ShowInfo(Controls.Base.LangHelper.Language.StringError_FaultException);
            }
            else if (e.Exception is FaultException<SessionDoNotExistException>)
            {
                ShowInfo(Controls.Base.LangHelper.Language.StringError_SessionDoNotExistException);
                if (StaticService.CacheService.Current.ViewProcess == StaticService.CurrentViewProcess.HomeView)
                {
                    MessageBase.Notify("Restart", "");
                    StaticService.CacheService.Current.ViewProcess = StaticService.CurrentViewProcess.LoginView;
                }
            }
            else if (e.Exception is FaultException)
            {
                // Any other FaultException<T> gets a localized text looked up from its type name,
                // falling back to the exception message. A non-generic FaultException goes through
                // HandleExceptionString, which does the same lookup.
                if ((e.Exception as FaultException).GetType().IsGenericType)
                {
                    if ((e.Exception as FaultException).GetType().GetGenericTypeDefinition() == typeof(FaultException<>))
                    {
                        string sName = IsServerException(e.Exception.GetType().FullName);
                        if (!string.IsNullOrEmpty(sName))
                        {
                            ShowInfo(sName);
                        }
                        else
                        {
                            ShowInfo(e.Exception.Message);
                        }
                    }
                    else
                    {
                        ShowInfo(e.Exception.Message);
                    }
                }
                else
                {
                    HandleExceptionString(e);
                }
            }
            else if (e.Exception is TimeoutException)
            {
                ShowInfo(Controls.Base.LangHelper.Language.StringError_WcfTimeOut);
            }
            else if (e.Exception is Grpc.Core.RpcException)
            {
                ShowInfo(Controls.Base.LangHelper.Language.StringError_CommunicationException);
            }
          
            else if (!isDisconnected)
            {
                string s = IsServerException(e.Exception.GetType().FullName);
                if (!string.IsNullOrEmpty(s))
                {
                    ShowInfo(s);
                }
                else
                {
                    ShowInfo(e.Exception.Message);
                }
            }
        }
        internal static void ShowInfo(string message)
        {
            RequestViewHelper.Info(message);
        }

        private void HandleExceptionString(System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            string s = IsServerException(e.Exception.GetType().FullName);
            if (!string.IsNullOrEmpty(s))
            {
                RequestViewHelper.Info(s);
            }
            else
            {
                RequestViewHelper.Info(e.Exception.Message);
            }
        }

        /// <summary>
        /// A FaultException is written as text only, with no exception object. Other exceptions are
        /// logged with their type and the exception itself.
        /// </summary>
        private static void LogError(System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            if (e.Exception is FaultException)
            {
                Log.Error($"Current_DispatcherUnhandledException FaultException-> {e.Exception as FaultException}", null);
            }
            else
            {
                if (e.Exception != null)
                {
                    Log.Error($"Current_DispatcherUnhandledException-> {e.Exception.GetType().ToString()}", e.Exception);
                }
                else
                {
                    Log.Error($"Current_DispatcherUnhandledException -> null", null);
                }
            }
        }

        /// <summary>
        /// Reduces a type's full name to a short name and looks it up as a localized server error.
        /// Example: "System.ServiceModel.FaultException`1[[Ns.FooException, Asm, ...]]" is cut at
        /// the first comma and after the last dot, giving "FooException". "System.TimeoutException"
        /// gives "TimeoutException". Callers treat an empty result as no match.
        /// </summary>
        private static string IsServerException(string name)
        {
            name = name.Split(',')[0].Split('.').Last();
            var s = name.ToLangString(ToLangType.ServerException);
            return s;
        }

        /// <summary>
        /// Activates the main window, shows a generic fault dialog and, on the login view, sends
        /// "ToFailedLogin".
        /// </summary>
        private void HandleSepicalException()
        {
            Application.Current.MainWindow.Activate();
            MessageBox.Show(Controls.Base.LangHelper.Language.StringError_FaultException);
            if (StaticService.CacheService.Current.ViewProcess == StaticService.CurrentViewProcess.LoginView)
            {
                MessageBase.Notify("ToFailedLogin", "");
            }
            else if (StaticService.CacheService.Current.ViewProcess == StaticService.CurrentViewProcess.HomeView)
            {
            }
        }

        /// <summary>
        /// Handles exceptions the dispatcher handler does not see, such as those thrown on other
        /// threads. It logs them and shows an error message, using a generic text when the thrown
        /// object is not an Exception. This handler does not keep the process from terminating.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (!(e.ExceptionObject is Exception ex))
            {
                Log.Error($"CurrentDomain_UnhandledException", null);
                RequestViewHelper.Info(Controls.Base.LangHelper.Language.StringError_UnHandleError + $"\r\nUnhandled Exception!!", null, null, MessageType.error);
            }
            else
            {
                Log.Error("CurrentDomain_UnhandledException", ex);
                RequestViewHelper.Info(Controls.Base.LangHelper.Language.StringError_UnHandleError + $"\r\n{ex.Message}", null, null, MessageType.error);
            }
        }

        #endregion
    }
}
