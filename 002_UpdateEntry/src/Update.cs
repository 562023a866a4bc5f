/*
 * Checks a server for a newer version and hands control to a separate "Update For <app>"
 * executable. UpdateEntry is built from an UpdateEntryParas, copies its connection fields into an
 * UpdateParaModel and clears two local Update folders. Update() asks the server through
 * PrepareToUpdate and CheckNeedUpdate whether an update applies. It then either invokes
 * NoUpdateToMenuAction, or kills running updater processes and starts the new updater through
 * ToNewUpdate with a Type-specific argument list. A second flow, HandleUpdate() and UpdateAction,
 * shows a download window, copies the downloaded Update folder into a temp directory and starts
 * the updater from that copy through ToUpdate. Results go back to the caller through the callbacks
 * held in UpdateEntryParas.
 */
using Update.Entry.Base;
using Lib.Log;
using Lib.Update.Client;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Windows;

namespace Update.Entry
{
    public class UpdateEntry
    {
        #region 属性
        public UpdateParaModel UpdateParaModel { get; set; }
        public UpdateEntryParas UpdateEntryParas { get; set; }
        #endregion


        /// <summary>
        /// When non-null, the constructor creates this folder and the private PrepareToUpdate skips
        /// the server check. UpdateAction then calls DownloadingViewModel.DownFiles, which returns
        /// this path, instead of ClientManager.DownloadAsync.
        /// </summary>
        public string testDownPath = null;
        /// <summary>
        /// CheckNeedUpdate calls this with the server's new version string. Returning true widens
        /// the rule from HighRisk updates only to any update type other than None. Update() passes
        /// it on, so it must be set before Update() runs.
        /// </summary>
        public Func<string, bool> CheckIsSkip;

        public UpdateEntry() { }

        /// <summary>
        /// 获取升级包
        /// 该方法用于获取指定应用的最新可用升级包
        /// </summary>
        /// <param name="tag">应用标识符。若为空则使用当前进程名</param>
        /// <returns>表示异步操作的任务</returns>
        /// <exception cref="Exception">当获取升级包失败时可能抛出异常</exception>
        public async Task GetUpgradePkg(string tag = null)
        {
            // Download progress is ignored here; the callback does nothing.
            Action<double> percentAction = (double percent) =>
            {
            };
            var MainModule = Process.GetCurrentProcess().MainModule.FileName;
            var AppName = Path.GetFileNameWithoutExtension(MainModule);
            if (tag == null)
            {
                tag = AppName;
            }
            Log.Info($"GetUpgradePkg Start -> {new { MainModule, tag }}");
            // Requests the package named tag plus "Upgrade"; for example, Foo.exe with no tag
            // gives "FooUpgrade". UpdateManager is assigned only by the public PrepareToUpdate, so
            // that call must have run on this instance first.
            var DownPath = await UpdateManager.DownloadAsync(tag+ "Upgrade", percentAction);
            Log.Info($"GetUpgradePkg Complete -> {new { DownPath }}");
        }

        /// <summary>
        /// Creates testDownPath if it is given and fills UpdateParaModel with TempFolder =
        /// LocalApplicationData\&lt;UpdateName&gt;\Update. It then removes that folder and the
        /// Update folder beside the running exe, for example C:\App\App.exe gives C:\App\Update.
        /// Delete failures are logged and swallowed, so construction still completes.
        /// </summary>
        public UpdateEntry(UpdateEntryParas _Par, string _testDownPath = null)
        {
            UpdateEntryParas = _Par;
            testDownPath = _testDownPath;

            if (testDownPath != null)
            {
                if (!Directory.Exists(testDownPath))
                {
                    Directory.CreateDirectory(testDownPath);
                }
            }

            UpdateParaModel = new UpdateParaModel
            {
                Tag = _Par.Tag,
                Version = _Par.Version,
                Port = _Par.Port,
                Server = _Par.Server,
                TempFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), _Par.UpdateName.ToString() + "\\Update"),
                UpdateName = _Par.UpdateName,
                UILang = _Par.UILang
            };

            if (Directory.Exists(UpdateParaModel.TempFolder))
            {
                Log.Info("Directory.Delete ->" + UpdateParaModel.TempFolder);

                try
                {
                    Directory.Delete(UpdateParaModel.TempFolder, true);
                }
                catch (Exception ex)
                {
                    Log.Error("Directory.Delete ->" + UpdateParaModel.TempFolder, ex);
                }
            }
            string destDir = Path.Combine(Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName), "Update");
            if (Directory.Exists(destDir))
            {
                Log.Info("Directory.Delete ->" + destDir);
                try
                {
                    Directory.Delete(destDir, true);
                }
                catch (Exception ex)
                {
                    Log.Error("Directory.Delete ->" + destDir, ex);
                }
            }
        }

        bool IsBiggerThan24023()
        {
            return true;
        }

        /// <summary>
        /// Starts the updater at updateFileName with quoted arguments taken from UpdateEntryParas.
        /// TmpPath and downPath are passed as empty strings. The last argument is
        /// "DownloadInUpdate," followed by IsFromMenu's text, True or False.
        /// </summary>
        private void ToNewUpdate(string updateFileName)
        {
            Process p = new Process();
            string MainModule = Process.GetCurrentProcess().MainModule.FileName;
            var cura = new
            {
                currentDir = Environment.CurrentDirectory,
                ServerIP = this.UpdateEntryParas.Server,
                DomainType = this.UpdateEntryParas.Tag,
                DomainPathUnique = this.UpdateEntryParas.Tag,
                TmpPath = "",
                Version = this.UpdateEntryParas.Version.ToString(),
                downPath = String.Empty,//传入路径
                currentPId = Process.GetCurrentProcess().Id.ToString(),
                Tag = this.UpdateEntryParas.Tag,
                UpdateName = Path.GetFileNameWithoutExtension(MainModule),
                IsForeignVersion = UpdateLanguageManager.IsForeignVersion,
                IsFromMenu= this.UpdateEntryParas.IsFromMenu
            };
            // The positions used below are: 0 currentDir, 1 server, 2 and 3 Tag, 4 empty TmpPath,
            // 5 version, 6 empty downPath, 7 process id, 8 Tag, 9 the DownloadInUpdate marker.
            List<string> ArgList = new List<string>()
                {
                    cura.currentDir,
                    cura.ServerIP,
                    cura.DomainType,
                    cura.DomainPathUnique,
                    cura.TmpPath,
                    cura.Version,
                    cura.downPath,
                    cura.currentPId,
                    cura.Tag,
                    "DownloadInUpdate,"+cura.IsFromMenu.ToString()
                };
            string cmdWithParamString = String.Empty;
            string UpdateFilePath = String.Empty;
            switch (this.UpdateEntryParas.Type)
            {
                case UpdateType.TELBEZO:
                    #region TELBEZO
                    // Each argument is wrapped in double quotes and the results are joined by
                    // spaces, so a path containing spaces stays one argument. For example, C:\My
                    // App and 1.2.0 become "C:\My App" "1.2.0".
                    cmdWithParamString = string.Join(" ", ArgList.Select(T => "\"" + T + "\""));
                    UpdateFilePath = updateFileName;
                    #endregion TELBEZO
                    break;
                case UpdateType.SandGlass:
                    #region SandGlass

                    // SandGlass gets six of the ten positions: currentDir, version, downPath,
                    // process id, Tag and the DownloadInUpdate marker.
                    var SandGlassArgList = new List<string>()
                {
                    ArgList[0],
                    ArgList[5],
                    ArgList[6],
                    ArgList[7],
                    ArgList[8],
                    ArgList[9]
                };
                    cmdWithParamString = string.Join(" ", SandGlassArgList.Select(T => "\"" + T + "\""));

                    UpdateFilePath = updateFileName;

                    #endregion SandGlass
                    break;
                // EsonConverter and any other Type leave UpdateFilePath and the argument string
                // empty.
                default:
                    break;
            }


            p.StartInfo.FileName = UpdateFilePath;
            p.StartInfo.Arguments = cmdWithParamString;

            Log.Info("ToNewUpdate Start->" + cura);

            try
            {
                Log.Info("Update.Start!->" + UpdateFilePath);

                // When the process is elevated, the argument string gets a leading
                // "IsAdministrator" and is passed to UpdateNoneAdmin.RunAsDesktopUser. p's
                // StartInfo was filled before that prefix was added, and p is started only in the
                // non-admin branch.
                if (IsAdministrator())
                {
                    cmdWithParamString = "\"IsAdministrator\" " + cmdWithParamString;

                    Log.Info("Update.Start!->" + cmdWithParamString);
                    global::Update.Entry.Base.UpdateNoneAdmin.RunAsDesktopUser(UpdateFilePath, cmdWithParamString);
                }
                else
                {
                    Log.Info("Update.Start!-> Is Not Administrator!");
                    p.Start();
                }
                Log.Info("Update.Start End!");
            }
            catch (Exception ex)
            {
                // An exception from either launch path shows a message box and ends this process
                // with exit code -1 instead of returning.
                Log.Error(ex.Message, ex);

                MessageBox.Show("Can't find the update application.!");
                Environment.Exit(-1);
            }
        }

        /// <summary>
        /// Checks the current process token against the built-in Administrators role, so under UAC
        /// an unelevated administrator gets false.
        /// </summary>
        public static bool IsAdministrator()
        {
            WindowsIdentity current = WindowsIdentity.GetCurrent();
            WindowsPrincipal windowsPrincipal = new WindowsPrincipal(current);
            return windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// The public PrepareToUpdate creates UpdateManager and decides whether an update is
        /// needed. If one is, the updater path under LocalApplicationData is built,
        /// BeginUpdateAction runs, old updater processes are killed and ToNewUpdate starts the new
        /// one. Otherwise NoUpdateToMenuAction runs. Any exception is logged with the server name
        /// and passed to ErrorAction, which is invoked without a null check.
        /// </summary>
        public async Task Update()
        {
            try
            {
                if (IsBiggerThan24023())
                {
                    var skip = this.UpdateEntryParas.ShowSkip;
                    if (await PrepareToUpdate(this.UpdateEntryParas.Server, this.UpdateEntryParas.Port, this.UpdateParaModel.TempFolder,
                           this.UpdateEntryParas.Tag, this.UpdateEntryParas.Version, skip, CheckIsSkip))
                    {
                        string MainModule = Process.GetCurrentProcess().MainModule.FileName;
                        var AppName = Path.GetFileNameWithoutExtension(MainModule);
                        var LocalUpgradeDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), UpdateEntryParas.UpdateName + "\\Upgrade");

                        // For example, UpdateName "Foo" and exe App.exe give
                        // LocalApplicationData\Foo\Upgrade\AppUpgrade\src\Update\Update For
                        // App.exe. The foreign version uses ForeignUpgrade in place of AppUpgrade.
                        var LoacalUpdateTmpUpgradePath = Path.Combine(LocalUpgradeDir, AppName + "Upgrade\\src\\Update");

                        if (UpdateEntryParas.IsForeignVersion)
                        {
                            //国外版本更新路径不同
                            LoacalUpdateTmpUpgradePath = Path.Combine(LocalUpgradeDir, "ForeignUpgrade\\src\\Update");
                        }

                        //新的升级
                        var NewUpdatePath = Path.Combine(LoacalUpdateTmpUpgradePath, "Update For " + AppName + ".exe");

                        Log.Info("Update -> Connected OK! Need Update !");


                        var s = new
                        {
                            LoacalUpdateTmpPath = LoacalUpdateTmpUpgradePath,
                            NewUpdatePath = NewUpdatePath
                        };

                        Log.Info("Update -> " + s.ToString());
                        if (UpdateEntryParas.BeginUpdateAction != null)
                        {
                            this.UpdateEntryParas?.BeginUpdateAction();
                        }

                        //关闭所有UpdateForESTeacher
                        Process[] UpdateForESTeacherProcessAry = Process.GetProcessesByName("Update For " + AppName);
                        // Processes named "Update For <AppName>" are killed so that no earlier
                        // updater instance is still running when ToNewUpdate starts one. The first
                        // Kill that throws ends the ForEach, so any later processes in the array
                        // stay alive; the failure is only logged.
                        if (UpdateForESTeacherProcessAry.Any<Process>())
                        {
                            try
                            {
                                UpdateForESTeacherProcessAry.ToList<Process>().ForEach(p => p.Kill());
                            }
                            catch
                            {
                                Log.Info("Update Error -> kill failed!");
                            }
                        }
                        ToNewUpdate(NewUpdatePath);
                    }
                    else
                    {
                        Log.Info("Update -> Connected OK! Dont Need Update !");
                        this.UpdateEntryParas.NoUpdateToMenuAction?.Invoke();
                    }
                }
                else
                {
                    await HandleUpdate();
                    this.UpdateEntryParas.SuccessedAction?.Invoke();
                }
            }
            catch (Exception Ex)
            {
                Log.Error("Update Error！->" + this.UpdateParaModel.Server, Ex);
                this.UpdateEntryParas?.ErrorAction(Ex);
            }
        }

        /// <summary>
        /// Flow built on the static ClientManager. When PrepareToUpdate() reports an update,
        /// UpdateAction shows the download window. Otherwise NoUpdateToMenuAction runs, but only
        /// for checks started from the menu.
        /// </summary>
        private async Task HandleUpdate()
        {
            if (await PrepareToUpdate())
            {
                UpdateAction();
            }
            else
            {
                Log.Info("Update -> Connected OK! Dont Need Update !");
                if (this.UpdateEntryParas.IsFromMenu)
                {
                    this.UpdateEntryParas.NoUpdateToMenuAction?.Invoke();
                }
            }
        }

        /// <summary>
        /// Instance client created by the public PrepareToUpdate and null until then.
        /// CheckNeedUpdate(bool) falls back to ClientManager.Proxy while it is null.
        /// </summary>
        global::Update.Client.ClientManager UpdateManager;
        #region 升级者业务
        /// <summary>
        /// Replaces UpdateManager on every call with a client for server, port and dir. The lambda
        /// logs each message and exception the client passes to it. CheckNeedUpdate makes the
        /// version decision.
        /// </summary>
        public async Task<bool> PrepareToUpdate(string server, int port, string dir, string Tag, Version version, bool showSkip, Func<string, bool> CheckIsSkip)
        {
            var s = new
            {
                showSkip = showSkip,
                Tag = Tag,
            };

            UpdateManager = new global::Update.Client.ClientManager(server, port, dir, (str, ex) =>
            {
                Log.Error("PrepareToUpdate -> delete info :" + str, ex);
            });

            return await CheckNeedUpdate(version, Tag, showSkip, CheckIsSkip);
        }

        /// <summary>
        /// Initializes the static ClientManager from UpdateParaModel. When testDownPath is set, no
        /// version check runs and the result stays false.
        /// </summary>
        private async Task<bool> PrepareToUpdate()
        {
            Log.Info(
                $"CheckUpdate->{UpdateParaModel.Server},{UpdateParaModel.Port},{UpdateParaModel.TempFolder},{UpdateParaModel.Tag},{testDownPath}");
            ClientManager.Init(UpdateParaModel.Server, UpdateParaModel.Port, UpdateParaModel.TempFolder, UpdateParaModel.Tag);

            var NeedUpdate = false;
            if (testDownPath == null)
                NeedUpdate = await CheckNeedUpdate(NeedUpdate);

            return NeedUpdate;
        }

        /// <summary>
        /// BeginUpdateAction is called without a null check, so it must be set. The view model and
        /// window are created inside a synchronous Dispatcher.Invoke, and ShowDialog blocks that
        /// call until the window closes. All download work happens in the window's Loaded handler.
        /// </summary>
        public virtual void UpdateAction()
        {
            Log.Info("Update -> Connected OK! Need Update !");

            if (this.UpdateEntryParas != null)
            {
                this.UpdateEntryParas.BeginUpdateAction();
            }

            DownloadingViewModel DownloadingViewModelVM = null;
            //下载视图
            DownLoading DownLoadingView = null;

            // Captures DownloadingViewModelVM by reference. It is assigned on the dispatcher
            // before ShowDialog raises Loaded, so it is set whenever the download reports
            // progress.
            Action<double> processAction = (double percent) =>
            {
                Log.Info("Update DownloadAsync->" + percent.ToString());

                DownloadingViewModelVM.DownLoadPercent = double.Parse(percent.ToString());
            };

            System.Windows.Application.Current.Dispatcher.Invoke(new Action(delegate
            {

                DownloadingViewModelVM = new DownloadingViewModel(this.UpdateEntryParas);




                DownLoadingView = new DownLoading
                {
                    DataContext = DownloadingViewModelVM,
                    Title = UpdateLanguageManager.Lang.StringLabel_DownTitle + " - " + this.UpdateEntryParas.Tag.ToString()
                };

                //加载后下载
                DownLoadingView.Loaded += async (sender, e) =>
                {
                    string downPath;

                    // The steps run in order, each awaited: download, kill running "Update For
                    // <UpdateName>" processes, copy downPath\Update into %TEMP%\<Tag>\TmpUpdate,
                    // then start the updater from that copy.
                    if (testDownPath != null)
                    {
                        downPath = await DownloadingViewModelVM.DownFiles(processAction, testDownPath);
                    }
                    else
                    {
                        //下载升级包，传入升级包路径
                        downPath = await ClientManager.DownloadAsync(processAction);
                    }

                    //下载后更新
                    Process[] appProcessAry = Process.GetProcessesByName("Update For " + this.UpdateEntryParas.UpdateName);
                    if (appProcessAry.Any<Process>())
                    {
                        try
                        {
                            appProcessAry.ToList<Process>().ForEach(p => p.Kill());
                        }
                        catch
                        {
                            Log.Info("kill failed!");
                        }
                    }

                    await HandleUpdate(new HandlePaths() { TargetPath = downPath, UniquePath = this.UpdateEntryParas.Tag });

                    ToUpdate(downPath);
                };

                DownLoadingView.Topmost = false;
                DownLoadingView.ShowDialog();

            }));

        }

        /// <summary>
        /// The ShowSkip argument is overwritten by CheckIsSkip(NewVersion). If that returns false,
        /// only a HighRisk update counts; if it returns true, any type other than None counts. So a
        /// type that is neither None nor HighRisk triggers an update only when CheckIsSkip returns
        /// true. Errors are logged with the Tag and rethrown to Update().
        /// </summary>
        private async Task<bool> CheckNeedUpdate(Version Version, string Tag, bool ShowSkip, Func<string, bool> CheckIsSkip)
        {
            var NeedUpdate = false;
            try
            {
                var s = new
                {
                    Tag = Tag
                };

                Log.Info("<5> CheckNeedUpdate Start ->" + s.ToString());

                var CheckVersionResult = await UpdateManager.CheckVersionAsync(Version, Tag);
                ShowSkip = CheckIsSkip(CheckVersionResult.NewVersion);
                if (!ShowSkip)
                    NeedUpdate = CheckVersionResult.UpdateType == global::Update.DataContract.UpdateType.HighRisk;
                else
                    NeedUpdate = CheckVersionResult.UpdateType != global::Update.DataContract.UpdateType.None;

                var UpdateType = CheckVersionResult.UpdateType;
                var Result = new
                {
                    NeedUpdate = NeedUpdate,
                    UpdateType = UpdateType,
                    Tag = Tag
                };

                Log.Info("<5> CheckNeedUpdate Complete ->" + Result.ToString());

            }
            catch (Exception Ex)
            {
                Log.Error(
                    "<5> CheckNeedUpdate Error ->" +
                    Tag + Ex.Message);
                throw Ex;
            }

            return NeedUpdate;
        }

        /// <summary>
        /// There are three cases. Without UpdateManager, it asks ClientManager.Proxy and copies
        /// NewVersion into UpdateEntryParas.Version. With UpdateManager and ShowSkip set, any type
        /// other than None counts, and NewVersion is parsed with new Version(), which throws on
        /// malformed text. Otherwise only HighRisk counts and Version is left unchanged. The
        /// incoming NeedUpdate value is overwritten in every case. The stored Version later becomes
        /// the version argument in ToUpdate.
        /// </summary>
        private async Task<bool> CheckNeedUpdate(bool NeedUpdate)
        {
            if (UpdateManager == null)
            {
                //这个可能需要升级的
                var rp = await ClientManager.Proxy.CheckVersionAsync(
                    UpdateParaModel.Version, UpdateParaModel.Tag);
                UpdateEntryParas.Version = rp.NewVersion;
                return rp.NeedUpdate;
            }

            if (this.UpdateEntryParas.ShowSkip)
            {
                var rp = await UpdateManager.CheckVersionAsync(UpdateParaModel.Version, UpdateParaModel.Tag);
                NeedUpdate = rp.UpdateType != global::Update.DataContract.UpdateType.None;
                this.UpdateEntryParas.Version = new Version(rp.NewVersion);
                return NeedUpdate;
            }
            else
            {
                var rp = await UpdateManager.CheckVersionAsync(UpdateParaModel.Version, UpdateParaModel.Tag);
                return rp.UpdateType == global::Update.DataContract.UpdateType.HighRisk;
            }

        }

        /// <summary>
        /// Runs on a thread-pool thread. For example, UniquePath "Foo" and TargetPath D:\Pkg remove
        /// any old %TEMP%\Foo\TmpUpdate and then copy D:\Pkg\Update into it. A failed delete or
        /// copy shows a message and exits the process with -1, so the task ends normally only if
        /// both steps succeed.
        /// </summary>
        public Task HandleUpdate(HandlePaths HandlePaths)
        {
            return Task.Run(() =>
            {
                #region Parmas

                var TargetPath = HandlePaths.TargetPath;
                var UniquePath = HandlePaths.UniquePath;
                var TmpPath = Path.Combine(Path.GetTempPath(), UniquePath + "\\TmpUpdate");

                #endregion Parmas

                #region delete TmpPath

                if (Directory.Exists(TmpPath))
                {
                    try
                    {
                        Directory.Delete(TmpPath, true);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Directory.Delete ->" + TmpPath, ex);

                        MessageBox.Show("Update Delete Error!");
                        Environment.Exit(-1);
                    }
                }
                Directory.CreateDirectory(TmpPath);

                #endregion delete TmpPath

                #region CopyDirectory

                try
                {
                    FileHelper.CopyDirectory(TargetPath + "\\Update", TmpPath, true);
                }
                catch (Exception ex)
                {
                    Log.Error("FileHelper.CopyDirectory ->" + TargetPath + "\\Update," + TmpPath, ex);

                    MessageBox.Show("Update Delete Error!");
                    Environment.Exit(-1);
                }

                #endregion CopyDirectory
            });
        }

        /// <summary>
        /// Input for HandleUpdate(HandlePaths). TargetPath is the downloaded folder that contains
        /// an Update subfolder; UniquePath names the folder created under %TEMP%.
        /// </summary>
        public class HandlePaths
        {
            public string UniquePath { get; set; }

            public string TargetPath { get; set; }
        }

        /// <summary>
        /// Starts %TEMP%\&lt;Tag&gt;\TmpUpdate\Update For &lt;exe name&gt;.exe, the folder
        /// HandleUpdate(HandlePaths) fills when its UniquePath is Tag. ArgList positions are: 0
        /// currentDir, 1 server, 2 and 3 Tag, 4 empty, 5 version, 6 downPath, 7 process id, 8 Tag.
        /// </summary>
        private void ToUpdate(string downPath)
        {
            Process p = new Process();
            string MainModule = Process.GetCurrentProcess().MainModule.FileName;

            var curArg = new
            {
                currentDir = Environment.CurrentDirectory,
                ServerIP = this.UpdateEntryParas.Server,
                DomainType = this.UpdateEntryParas.Tag,
                DomainPathUnique = this.UpdateEntryParas.Tag,
                TmpPath = "",
                Version = this.UpdateEntryParas.Version.ToString(),
                downPath = downPath,//传入路径
                currentPId = Process.GetCurrentProcess().Id.ToString(),
                Tag = this.UpdateEntryParas.Tag,
                UpdateName = Path.GetFileNameWithoutExtension(MainModule),
                IsForeignVersion = UpdateLanguageManager.IsForeignVersion
            };

            Log.Info("ToUpdate Arguments->" + curArg.ToString());

            List<string> ArgList = new List<string>()
                {
                    curArg.currentDir,
                    curArg.ServerIP,
                    curArg.DomainType,
                    curArg.DomainPathUnique,
                    curArg.TmpPath,
                    curArg.Version,
                    curArg.downPath,
                    curArg.currentPId,
                    curArg.Tag
                };
            string cmdWithParamString = String.Empty;
            string UpdateFilePath = String.Empty;
            switch (this.UpdateEntryParas.Type)
            {
                case UpdateType.TELBEZO:
                    #region TELBEZO
                    cmdWithParamString = string.Join(" ", ArgList.Select(T => "\"" + T + "\""));
                    UpdateFilePath = Path.Combine(Path.GetTempPath(), curArg.DomainPathUnique + "\\TmpUpdate\\Update For " + curArg.UpdateName + ".exe");
                    #endregion TELBEZO
                    break;
                case UpdateType.EsonConverter:
                    #region EsonConverter
                    // EsonConverter gets only positions 0, 6 and 7: current directory, download
                    // path and process id.
                    cmdWithParamString = string.Join(" ", ArgList.Where((t, i) => i == 0 || i == 6 || i == 7).Select(T => "\"" + T + "\""));
                    UpdateFilePath = Path.Combine(Path.GetTempPath(), curArg.DomainPathUnique + "\\TmpUpdate\\Update For " + curArg.UpdateName + ".exe");
                    #endregion EsonConverter
                    break;
                case UpdateType.SandGlass:
                    #region SandGlass
                    // SandGlass gets those same three plus the Tag at position 8.
                    cmdWithParamString = string.Join(" ", ArgList.Where((t, i) =>
                    i == 0 ||
                    i == 6 ||
                    i == 7 ||
                    i == 8
                    ).Select(T => "\"" + T + "\""));
                    UpdateFilePath = Path.Combine(Path.GetTempPath(), curArg.DomainPathUnique + "\\TmpUpdate\\Update For " + curArg.UpdateName + ".exe");
                    #endregion SandGlass
                    break;
                // Any other Type leaves FileName empty, so Process.Start throws and the catch
                // below exits the process.
                default:
                    break;
            }


            p.StartInfo.FileName = UpdateFilePath;
            p.StartInfo.Arguments = cmdWithParamString;

            try
            {
                Log.Info("Update.Start!");
                p.Start();
                Log.Info("Update.Start End!");
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);

                MessageBox.Show("Can't find the update application.!");
                Environment.Exit(-1);
            }
        }

        private Task<bool> CheckVersionAsync()
        {
            return Task.Run(() =>
            {
                return true;
            });
        }
        #endregion 升级者业务
    }

    public class TELBEZOUpdateArgs
    {
        #region 属性

        #endregion 属性

        public TELBEZOUpdateArgs()
        {
        }
    }

    public class EsonConverterUpdateArgs
    {
        #region 属性


        #endregion 属性

        public EsonConverterUpdateArgs()
        {
        }
    }

    public class SandGlassUpdateArgs
    {
        #region 属性


        #endregion 属性


        public SandGlassUpdateArgs()
        {
        }
    }

    /// <summary>
    /// Holds the connection fields plus the derived TempFolder. The UpdateEntry constructor builds
    /// it, and the private PrepareToUpdate and CheckNeedUpdate(bool) read it.
    /// </summary>
    public class UpdateParaModel : IUpdatePara
    {
        #region IUpdatePara
        public Version Version { get; set; }


        public string Server { get; set; }

        public string Tag { get; set; }

        public int Port { get; set; }

        public string TempFolder { get; set; }

        public string UpdateName { get; set; }

        public string ProcessName { get; set; }

        public string UILang { get; set; }


        #endregion IUpdatePara

    }
    /// <summary>
    /// Settings and callbacks supplied by the caller. UpdateAction calls BeginUpdateAction, and
    /// Update() calls ErrorAction, each without a null check. SuccessedAction and
    /// NoUpdateToMenuAction are invoked only when set. CheckNeedUpdate(bool) may overwrite Version
    /// with the server's new version.
    /// </summary>
    public class UpdateEntryParas : IUpdatePara
    {
        #region IUpdatePara
        public Version Version { get; set; }


        public string Server { get; set; }

        public string Tag { get; set; }

        public int Port { get; set; }
        #endregion IUpdatePara

        #region 属性

        /// <summary>
        /// Selects the colors and content model in DownloadingViewModel, and the executable path
        /// and argument layout in ToNewUpdate and ToUpdate.
        /// </summary>
        public UpdateType Type { get; set; }

        public Action SuccessedAction { get; set; }

        public Action<Exception> ErrorAction { get; set; }

        public Action BeginUpdateAction { get; set; }

        public string UpdateName { get; set; }

        //国际化 - Update Lang
        public string UILang { get; set; }

        //是否开启海外升级

        public bool IsForeignVersion { get; set; }

        /// <summary>
        /// In CheckNeedUpdate(bool), true means any update type other than None counts and false
        /// means only HighRisk. Update() passes it to the public PrepareToUpdate, where
        /// CheckIsSkip's result replaces it.
        /// </summary>
        public bool ShowSkip { get; set; }

        /// <summary>
        /// Becomes the True/False tail of the DownloadInUpdate argument in ToNewUpdate, and decides
        /// whether HandleUpdate() invokes NoUpdateToMenuAction.
        /// </summary>
        public bool IsFromMenu { get; set; }

        public Action NoUpdateToMenuAction { get; set; }


        #endregion 属性
    }
}
