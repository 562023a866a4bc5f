/*
 * Prepares the login view from the data the client keeps locally. InitLocalData runs on a worker
 * thread and, on a first start, may rebuild the local STSdb store. It imports the tables of
 * another .dbl file through CheckUpdateLocalDB, then restores the most recent login user or falls
 * back to defaults. The login user list is a keyed table with 1-based indexes: SetLoginData
 * extends it and InitInputUsers reads it. The remaining methods build the notify caption, switch
 * the UI language and swap the UIModel objects that the view renders for each login stage.
 */
using Client.Base.ILang;
using Client.Base.LanguageManager;
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.Controls.Themes;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Prism.Interactivity.InteractionRequest;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Xaml;

namespace Client.Modules.LoginV2.ViewModels
{
    public partial class LoginViewModel : ViewModelBase
    {
        /// <summary>
        /// The known user names are read once from all stored configurations, lower-cased with null
        /// names dropped, and kept in RecordUserNames. Later calls compare only against that array,
        /// so configurations stored after the first call are not seen. Matching ignores case: "ABC"
        /// matches a stored "abc".
        /// </summary>
        public bool IsGetCacheUserNames(string userName)
        {
            if (this.RecordUserNames == null)
            {
                this.RecordUserNames = (from X in this.LocalClientService.GetAllUserConfigurations(null) select ((X.UserName == null) ? null : X.UserName.ToLower()) into X
                                        where X != null
                                        select X).ToArray<string>();
            }
            return this.RecordUserNames.Contains(userName.ToLower());
        }

        /// <summary>
        /// Errors from loading the domain models are logged and not rethrown, so the returned task
        /// completes normally.
        /// </summary>
        public async Task InitVersionDomains()
        {
            try
            {
                await this.InitDomainModels();
            }
            catch (Exception ex)
            {
                Lib.Log.Log.Error("InitVersionDomains->" + ex.Message, ex);
            }
        }

        private async Task InitDomainModels()
        {
            if (CacheService.Current.DomainType != "Pro")
            {

            }

        }
        /// <summary>
        /// Reads the signed-in user's stored configuration and sets its domain type. It then sends
        /// the configuration as an UpdateUserConfigrations message instead of saving it here.
        /// </summary>
        private async Task UpdateDomainTypeLocal(string domaintypeversion, int id)
        {
            UserConfiguration userConfiguration = UserConfigurationMapper.MapVmodelToEntity(this.LocalClientService.GetUserConfiguration((string y, UserConfiguration k) => y == CacheService.Current.User.UserName.ToLower()));
            userConfiguration.DomainType = domaintypeversion;

            MessageBase.NotifyObject("UpdateUserConfigrations", userConfiguration);
        }

        /// <summary>
        /// An offline edition that runs without login returns at once. It neither logs in
        /// automatically nor loads the user list.
        /// </summary>
        public async void CheckAutoLogin()
        {
            if (CacheService.Current.IsOffVersion && CacheService.Current.OffType == OffType.WithoutLogin)
            {
                return;
            }
            IsAutoLogin = this.LocalClientService.GetIsAutoLogin(this.UserInfo.UserName);
            // The login command runs only when all of these hold: the saved auto-login flag,
            // hasRemenbered, no earlier failed login, an initial connection and no pending local
            // database check. Otherwise, once connected, the earlier login names are loaded.
            if (IsAutoLogin && hasRemenbered && !IsLoginFailed && CacheService.Current.IsInitConnected && !IsCheckedLocalDB)
            {
                Lib.Log.Log.Info("CheckAutoLogin!->LoginCommand!");
                this.LoginCommand.Execute(null);
                return;
            }
            if (CacheService.Current.IsInitConnected)
            {
               Lib.Log.Log.Info("CheckAutoLogin!->InitInputUsers!");
               InitInputUsers();
            }
        }

        private void InitInputUsers()
        {
            // Rows come back sorted in descending order by their Time string.
            IEnumerable<LocalEventModel> datas = LocalClientService.FindDatasDesc<long, LocalEventModel, string>("loginuserlist", null, p=>p.Time);
            InputLoginUsers = new ObservableCollection<LocalEventModel>(datas.ToList());
        }

        /// <summary>
        /// Records a user name in the loginuserlist table on a worker thread, under a 1-based index
        /// key.
        /// </summary>
        private Task SetLoginData(string username)
        {
            return Task.Run(delegate ()
            {
                LocalEventModel data = new LocalEventModel()
                {
                    Info = username
                };
                long count = this.LocalClientService.DataCount<long, LocalEventModel>("loginuserlist", null);
                // The key equal to the row count is looked up, comparing through text. With no
                // such row the new index is 1, otherwise count + 1: with 3 rows and key 3 present,
                // the index is 4.
                LocalEventModel p = this.LocalClientService.FindData<long, LocalEventModel>("loginuserlist", (long i, LocalEventModel e) => i.ToString() == (count).ToString());
                if (p == null)
                {
                    data.Index = 1L;
                }
                else
                {
                    data.Index = count + 1L;
                }
                // A row whose name matches in any case gives its index to the new row. The stored
                // row is then overwritten with the new time instead of a second one being added.
                LocalEventModel lModel = this.LocalClientService.FindData<long, LocalEventModel>("loginuserlist", (long i, LocalEventModel e) => e.Info.ToLower() == data.Info.ToLower());
                string netDateTime = this.LocalClientService.GetNetDateTime();
                data.Time = netDateTime;
                if (lModel != null)
                {
                    data.Index = lModel.Index;
                }
                this.LocalClientService.AddData<long, LocalEventModel>("loginuserlist", data.Index, data);
            });
        }

        /// <summary>
        /// Builds the "edition : user" text of the notify icon.
        /// </summary>
        private void InitNotifyName()
        {
            if (CacheService.Current.IsOffVersion && CacheService.Current.OffType == OffType.WithoutLogin)
            {
                // Without login, the user name shows only in the Login stage, and
                // StringLogin_Unlogin shows in every other stage. The same rule holds for the
                // online editions below.
                if (CacheService.Current.ViewProcess != CurrentViewProcess.Login)
                {
                    NotifyName = string.Format("{0} : {1}", LangHelper.Language.StringView_OffWHDisplayCN, LangHelper.Language.StringLogin_Unlogin);
                    return;
                }
                NotifyName = string.Format("{0} : {1}", LangHelper.Language.StringView_OffWHDisplayCN, CacheService.Current.User.UserName);

                return;
            }
            // The edition name comes from a language property named after the domain type. Custom
            // builds then swap the first two ReplaceStrs entries for the short and the full custom
            // name.
            string dp = this.GetDisplayVersionName(CacheService.Current.DomainType);
            if (CacheService.Current.IsCustom)
            {
                if (!string.IsNullOrEmpty(CacheService.Current.CustomNameShort))
                {
                    dp = dp.Replace(LangHelper.Language.ReplaceStrs.First(), CacheService.Current.CustomNameShort);
                }
                if (!string.IsNullOrEmpty(CacheService.Current.CustomName))
                {
                    dp = dp.Replace(LangHelper.Language.ReplaceStrs.Skip(1).First(), CacheService.Current.CustomName);
                }
            }
            if (CacheService.Current.ViewProcess != CurrentViewProcess.Login)
            {
                if (CacheService.Current.IsForeignVersion)
                {
                    NotifyName = string.Format("{0} : {1}", LangHelper.Language.StringLabel_ForeignVersion, LangHelper.Language.StringLogin_Unlogin);

                }
                else
                {
                    NotifyName = string.Format("{0} : {1}", dp, LangHelper.Language.StringLogin_Unlogin);
                }

                return;
            }
            if (CacheService.Current.IsForeignVersion)
            {
                NotifyName = string.Format("{0} : {1}", LangHelper.Language.StringLabel_ForeignVersion, CacheService.Current.User.UserName);

                return;
            }
            // A missing user gives the edition name followed by the text Null.
            if (CacheService.Current.User == null)
            {
                NotifyName = string.Format("{0} :  Null", dp);

                return;
            }
            // The Pro edition adds the stored CurrentProVersion name, on a second line and in
            // brackets.
            if (CacheService.Current.DomainType == "Pro")
            {
                string value = LocalClientService.GetDicStrsTableData("CurrentProVersion", null);
                dp = this.GetDisplayVersionName(value);
                NotifyName = string.Format("{0} : {1} \r\n ({2}) ", LangHelper.Language.StringLabel_ProVersion, CacheService.Current.User.UserName, dp);
            }
            else
            {
                NotifyName = string.Format("{0} : {1}", dp, CacheService.Current.User.UserName);
            }
        }

        /// <summary>
        /// Looks in the folder of the current database for .dbl files. If the one with the earliest
        /// write time is not the current database, its tables are read and written into the current
        /// one. Afterwards every other .dbl file in the folder is deleted. IsCheckedLocalDB is
        /// cleared at the end, whether or not the folder exists.
        /// </summary>
        private void CheckUpdateLocalDB()
        {
            if (Directory.Exists(Path.GetDirectoryName(STSHelper.DataBase)))
            {
                DirectoryInfo sourceFloder = new DirectoryInfo(Path.GetDirectoryName(STSHelper.DataBase));
                if (sourceFloder.GetFiles().Any((FileInfo f) => f.Extension.ToLower() == ".dbl"))
                {
                    FileInfo fileInfo = (from f in sourceFloder.GetFiles()
                                         where f.Extension.ToLower() == ".dbl"
                                         select f into t
                                         orderby t.LastWriteTime
                                         select t).First<FileInfo>();
                    if (STSHelper.DataBase != fileInfo.FullName)
                    {
                        Lib.Log.Log.Info("CheckUpdateLocalDB->" + fileInfo.FullName);
                        string currentPath = STSHelper.DataBase;
                        // STSHelper reads through the global DataBase path, so the reads below go
                        // to the other file. The path is set back before any writing, and the
                        // catch sets it back as well.
                        STSHelper.DataBase = fileInfo.FullName;

                        try
                        {
                            List<string> ns = STSHelper.GetTableNames();
                            Lib.Log.Log.Info("Table_LoginUserlistDatas");
                            IEnumerable<LocalEventModel> Table_LoginUserlistDatas = LocalClientService.FindDatasDesc<long, LocalEventModel, long>("loginuserlist", null, Y => Y.Index);
                            Lib.Log.Log.Info("UserConfigDatas");

                            IEnumerable<UserConfiguration> UserConfigDatas = (from X in this.LocalClientService.GetAllUserConfigurations(null) select UserConfigurationMapper.MapVmodelToEntity(X));
                            Lib.Log.Log.Info("Table_OpenTranslatedFilesDatas");
                            List<KeyValuePair<long, LocalEventModel>> Table_OpenTranslatedFilesDatas = STSHelper.FindAllKeyValues<long, LocalEventModel>("Table_OpenTranslatedFiles", null).ToList<KeyValuePair<long, LocalEventModel>>();
                            Lib.Log.Log.Info("DicStrsTableDatas");
                            IEnumerable<KeyValuePair<string, Dictionary<string, string>>> DicStrsTableDatas = STSHelper.FindAllKeyValues<string, Dictionary<string, string>>("DicStrsTable", null);
                            Lib.Log.Log.Info("AdditionalTable_Datas");
                            IEnumerable<KeyValuePair<string, string>> AdditionalTable_Datas = STSHelper.FindAllKeyValues<string, string>("AdditionalTable", null);
                            STSHelper.DataBase = currentPath;
                            if (Table_LoginUserlistDatas != null && Table_LoginUserlistDatas.Any<LocalEventModel>())
                            {
                                Table_LoginUserlistDatas.ToList<LocalEventModel>().ForEach(delegate (LocalEventModel X)
                                {
                                    // Login list rows keep their index keys and replace rows with
                                    // the same index; configurations are keyed by lower-cased user
                                    // name.
                                    STSHelper.SetRow<long, LocalEventModel>("loginuserlist", X.Index, X);
                                });
                            }

                            if (UserConfigDatas != null && UserConfigDatas.Any<UserConfiguration>())
                            {
                                UserConfigDatas.ToList<UserConfiguration>().ForEach(delegate (UserConfiguration X)
                                {
                                    STSHelper.SetRow<string, UserConfiguration>("UserConfiguration", X.UserName.ToLower(), X);
                                });
                            }
                            if (Table_OpenTranslatedFilesDatas != null && Table_OpenTranslatedFilesDatas.Any<KeyValuePair<long, LocalEventModel>>())
                            {
                                STSHelper.AddRows<long, LocalEventModel>("Table_OpenTranslatedFiles", Table_OpenTranslatedFilesDatas);
                            }
                            if (AdditionalTable_Datas != null && AdditionalTable_Datas.Any<KeyValuePair<string, string>>())
                            {
                                STSHelper.AddRows<string, string>("AdditionalTable", AdditionalTable_Datas);
                            }
                            if (DicStrsTableDatas != null && DicStrsTableDatas.Any<KeyValuePair<string, Dictionary<string, string>>>())
                            {
                                // Dictionary string rows are added in one batch through
                                // HandleDicStrsTable.
                                LoginViewModel.HandleDicStrsTable(DicStrsTableDatas);
                            }
                        }
                        catch (Exception ex)
                        {
                            STSHelper.DataBase = currentPath;
                            Lib.Log.Log.Error(ex.Message, ex);
                        }
                    }
                }
                try
                {
                    // The deletion runs even when no import took place. A failing delete ends the
                    // ForEach, so the files after it stay, and the error is logged.
                    List<FileInfo> DelFileInfos = (from f in sourceFloder.GetFiles()
                                                   where f.Extension.ToLower() == ".dbl" && f.FullName != STSHelper.DataBase
                                                   select f).ToList<FileInfo>();
                    if (DelFileInfos != null && DelFileInfos.Any<FileInfo>())
                    {
                        DelFileInfos.ToList<FileInfo>().ForEach(delegate (FileInfo x)
                        {
                            x.Delete();
                        });
                    }
                }
                catch (Exception ex2)
                {
                    Lib.Log.Log.Error(ex2.Message, ex2);
                }
            }
            IsCheckedLocalDB = false;
        }

        private static void HandleDicStrsTable(IEnumerable<KeyValuePair<string, Dictionary<string, string>>> keyValuePairs)
        {
            STSHelper.AddRows<string, Dictionary<string, string>>("DicStrsTable", keyValuePairs);     
        }

        /// <summary>
        /// The notify caption is built on the calling thread, before the work moves to a worker
        /// thread. Item1 of the result tells whether a fresh local database was created, and Item2
        /// whether the last user was remembered.
        /// </summary>
        private Task<ValueTuple<bool, bool>> InitLocalData()
        {
            Lib.Log.Log.Info("IsOffVersion->" + CacheService.Current.IsOffVersion.ToString());
            string local = CacheService.Current.ProjectName;
            bool hasRemenbered = false;
            this.InitNotifyName();
            return Task.Run<ValueTuple<bool, bool>>(new Func<ValueTuple<bool, bool>>(delegate ()
            {
                bool isFirst = false;
                try
                {
                    Lib.Log.Log.Info("InitLocalData 1");
                    // the first start of this version imports the shipped users' configurations
                    if (STSHelper.NeedClearSTSDB())
                    {
                        isFirst = LocalClientService.InitLocalDataBase();
                        STSHelper.SetVersionInfo();
                    }
                    Lib.Log.Log.Info("InitLocalData 5");
                    CheckUpdateLocalDB();
                    Lib.Log.Log.Info("InitLocalData 6");
                }
                catch (STSdb4.WaterfallTree.STSDBException)
                {
                    Lib.Log.Log.Info("STSDBException-> ClearSTSDB!");
                    STSHelper.ClearSTSDB(CacheService.Current.DomainPathUnique);
                }
                // The last user is the configuration flagged RecentLogin. If one exists, the guide
                // is turned off unless this is a first start, the translate mode is checked, and
                // the extend data is saved back.
                UserConfigurationVModel lastLoginUser = LocalClientService.GetUserConfiguration((string y, UserConfiguration k) => k.RecentLogin);
                if (lastLoginUser != null)
                {
                    if (!isFirst)
                    {
                        CacheService.Current.IsShowGuide = false;
                    }
                    if (lastLoginUser.IsRemenbered)
                    {
                        hasRemenbered = SetUserData(lastLoginUser);
                    }
                    CheckExtendInfo(lastLoginUser);
                    this.LocalClientService.SaveExtend(UserConfigurationMapper.MapVmodelToEntity(lastLoginUser), true);
                }
                // Without a remembered user, the default language, theme and image settings apply.
                if (!hasRemenbered)
                {
                    NoRemenberedUser();
                }
                SetLoginBackImagePath();
                return new ValueTuple<bool, bool>(isFirst, hasRemenbered);
            }));
        }

        /// <summary>
        /// Finds by reflection a LangUnit2 property named "StringLabel_" + domainType + "Version"
        /// and reads it from LanguageManager.Lang. For example, "Pro" reads StringLabel_ProVersion.
        /// A missing property or a null value gives the normal edition label.
        /// </summary>
        private string GetDisplayVersionName(string domainType)
        {
            if (typeof(LangUnit2).GetProperties().FirstOrDefault((PropertyInfo T0) => T0.Name == "StringLabel_" + domainType + "Version") != null)
            {
                object dp = typeof(LangUnit2).GetProperties().FirstOrDefault((PropertyInfo T0) => T0.Name == "StringLabel_" + domainType + "Version").GetValue(LanguageManager.Lang);
                if (dp != null)
                {
                    return dp.ToString();
                }
                return LangHelper.Language.StringLabel_NormalVersion;
            }
            else
            {
                return LangHelper.Language.StringLabel_NormalVersion;
            }
        }
        /// <summary>
        /// A TranslateMode missing from the extend JSON is saved as Normal, and the cache is left
        /// as it is. A stored mode becomes the cached TranslateMode.
        /// </summary>
        private void CheckExtendInfo(UserConfigurationVModel lastLoginUser)
        {
            bool isnull;
            TranslateMode translateMode = this.CheckExtend<TranslateMode>(lastLoginUser.ExtendInfo, "TranslateMode", out isnull);
            if (isnull)
            {
                this.LocalClientService.SaveTranslateMode(lastLoginUser, TranslateMode.Normal);
                return;
            }
            CacheService.Current.TranslateMode = translateMode;
        }

        /// <summary>
        /// Applies the remembered user's colour, language, theme, name, password, paths and image
        /// settings. It returns true in every case.
        /// </summary>
        private bool SetUserData(UserConfigurationVModel lastLoginUser)
        {
            CacheService.Current.ColorName = lastLoginUser.ColorName;
            this.InitAni(true);
            this.SetUILang(lastLoginUser.UserName.ToLower(), null);
            string pv = LocalClientService.GetDicStrsTableData("CurrentProVersion", lastLoginUser.UserName.ToLower());
            if (!string.IsNullOrEmpty(pv))
            {
                CacheService.Current.LoginVersionType = pv;
            }
            InitThemeStyles(lastLoginUser.UserName.ToLower());
            bool hasRemenbered = true;
            this.LastUserName = (this.UserInfo.UserName = lastLoginUser.UserName.ToLower());
            this.UserInfo.IsRememberPw = lastLoginUser.IsRemenbered;
            this.UserInfo.Password = lastLoginUser.DesPassword;
            this.UserConfig.Location = lastLoginUser.StartLocation;
            this.UserConfig.ExportPath = lastLoginUser.TranslateFilePath;
            this.LocalClientService.EnableIsImage(lastLoginUser.EnableTransImage);
            CacheService.Current.ImagePath = lastLoginUser.BigImagePath;
            CacheService.Current.ImageOpacity = lastLoginUser.ImageOpacity;
            // The palette belongs to the UI thread, and this method runs on InitLocalData's worker
            // thread, so the opacity is set through the dispatcher.
            Application.Current.Dispatcher.Invoke(delegate ()
            {
                PaletteManager paletteManager = Application.Current.Resources.MergedDictionaries[0]["paletteManager"] as PaletteManager;
                paletteManager.ImageOpacity = lastLoginUser.ImageOpacity;
            });
            return hasRemenbered;
        }

        /// <summary>
        /// Reads one named value from the extend JSON. TranslateMode values are parsed as enum
        /// names from their text. Other types are unboxed straight from the JValue, so T must be
        /// the stored type: a number stored as long fails as int. isNull is true when the name is
        /// missing or reading fails, and the result is then default(T).
        /// </summary>
        private T CheckExtend<T>(string json, string name, out bool isNull)
        {
            try
            {
                string tem = json;
                object data = this.LocalClientService.GetExtendInfo(json, name);
                if (data != null)
                {
                    isNull = false;
                    if (typeof(T) == typeof(TranslateMode))
                    {
                        return (T)Enum.Parse(typeof(TranslateMode), (data as Newtonsoft.Json.Linq.JValue).Value.ToString());
                    }
                    return (T)((data as Newtonsoft.Json.Linq.JValue).Value);
                }
            }
            catch (Exception ex)
            {
                Lib.Log.Log.Error("CheckExtend Error->", ex);
                isNull = true;
                return default(T);
            }
            isNull = true;
            return default(T);
        }

        /// <summary>
        /// Defaults when no user was remembered: the thread's language, the Pro version type for a
        /// Pro build, the default theme, no image, and full opacity set on the UI thread.
        /// </summary>
        private void NoRemenberedUser()
        {
            this.InitAni(true);
            this.SetUILang(null, null);
            if (CacheService.Current.IsProVersion)
            {
                CacheService.Current.LoginVersionType = "Pro";
            }
            InitThemeStyles(null);
            LocalClientService.EnableIsImage(false);
            InitExtend();
            Application.Current.Dispatcher.Invoke(delegate ()
            {
                PaletteManager paletteManager = Application.Current.Resources.MergedDictionaries[0]["paletteManager"] as PaletteManager;
                paletteManager.ImageOpacity = 1.0;
            });
        }

        private void InitExtend()
        {
            CacheService.Current.ShowAdorner = false;
        }

        public void Test()
        {
            this.TestRequest.Raise(new CallBackNotification
            {
                Title = LangHelper.Language.StringMsg_Tip,
                Content = null
            }, delegate (ICallBackNotification r)
            {

            });
        }

        /// <summary>
        /// LogoUIModels must already hold at least five items, because the slots are replaced
        /// rather than added.
        /// </summary>
        private void LoadLogoModels()
        {
            this.LogoUIModels[0] = new UILogoModel1();
            this.LogoUIModels[1] = new UILogoModel2();
            this.LogoUIModels[2] = new UILogoModel3();
            this.LogoUIModels[3] = new UILogoModel4();
            this.LogoUIModels[4] = new UILogoModel5();
        }
       

        /// <summary>
        /// Asks for a Yes or No answer. Only Yes sends DisposeNotify.
        /// </summary>
        public void LoginXAction()
        {
            RequestViewHelper.Confirm(LangHelper.Language.StringMsg_ExitTELBEZO, () =>
            {
                MessageBase.Notify("DisposeNotify", "");
            }, () =>
            {
                return;
            }, ConfirmType.YesNO);
        }

        /// <summary>
        /// Swaps the start animation: fire and bubbles alternate, the plain logo turns into
        /// bubbles, and any other model stays as it is.
        /// </summary>
        public void ToBubbles()
        {
            if (StartLogoModel is UIFireLogoModel)
            {
                StartLogoModel = new UIBubblesModel();
            }
            else if (StartLogoModel is UIBubblesModel)
            {
                StartLogoModel = new UIFireLogoModel();
            }
            else if (StartLogoModel is UILogoModel)
            {
                StartLogoModel = new UIBubblesModel();
            }
            // The login input toggles as well: a shown input is hidden and ToPreLogin is set, and
            // any other model brings the input back.
            if (LoginInputModel is LoginInputUIModel)
            {
                LoginInputModel = new UINoneModel();
                ToPreLogin = true;
                return;
            }
            LoginInputModel = new LoginInputUIModel();
            ToPreLogin = false;
        }

        public void HideStartLogo()
        {
            UINoneModel noneModel = new UINoneModel();
            // One shared UINoneModel instance fills all five logo slots.
            LogoUIModels = new ObservableCollection<UIModel>{noneModel, noneModel, noneModel, noneModel, noneModel};
        }
        /// <summary>
        /// Clears the running login and the local finger handling, then brings back the input
        /// through ToBubbles. When IsFigureLogin is set, the view is also sent ToFingerFailed.
        /// </summary>
        public void LoginFailed()
        {
            IsLoginFailed = true;
            this.islogining = false;
            IsHandleLocalFinger = false;
            this.ToBubbles();
            CacheService.Current.IsFingerLoginFailed = true;
            if (IsFigureLogin)
            {
                MessageBase.Notify("ToFingerFailed", "");
            }
        }

        /// <summary>
        /// Hides the input, right panel and start logo, and shows the logged-in menu.
        /// canRightEndCommand is set again so that the end of the right panel runs once more.
        /// </summary>
        public void ChangeLoginSuccessedUIModel()
        {
            IsLogin = false;

            LoginInputModel = new UINoneModel();
            this.canRightEndCommand = true;
            RightGridModel = new UINoneModel();
            StartLogoModel = new UINoneModel();
            MenuModel = new UILogedMenuModel();
        }

        public void ShowMenuAction()
        {
        }

        public void CallMenuShow()
        {
        }

        /// <summary>
        /// The culture comes from the argument, else from SepicalLang when IsSepicalLang is set,
        /// else from the thread culture. A user name overrides all of these with that user's stored
        /// UILang.
        /// </summary>
        private void SetUILang(string userName = null, string culTure = null)
        {
            string cn ;
            if(culTure == null)
            {
             cn = CacheService.Current.IsSepicalLang ? CacheService.Current.SepicalLang : Thread.CurrentThread.CurrentCulture.Name;
            }
            else
            {
               cn = culTure;
            }
            Lib.Log.Log.Info("SetUILang 0->" + cn.ToString());
            if (userName != null)
            {
                UserConfigurationVModel p = this.LocalClientService.GetUserConfiguration((string y, UserConfiguration k) => y.ToLower() == userName.ToLower());
                cn = p.UILang;
                Lib.Log.Log.Info("SetUILang 1->" + cn.ToString());
            }
            // If the culture equals the current SepicalLang, nothing is reloaded.
            if (CacheService.Current.SepicalLang == cn)
            {
                Lib.Log.Log.Info("SetUILang 2->" + cn.ToString());
                return;
            }

            // Any culture containing "en-" becomes en-US, so en-GB turns into en-US.
            if (cn.ToLower().Contains("en-"))
            {
                cn = "en-US";
                Lib.Log.Log.Info("SetUILang 3->" + cn.ToString());
            }
            // The offline edition without login always gets zh-CN.
            if (CacheService.Current.IsOffVersion && CacheService.Current.OffType == OffType.WithoutLogin && cn != "zh-CN")
            {
                cn = "zh-CN";
            }
            LanguageManager.SetLanguage(cn, AppType.Wh, null);
            this.CulName = cn;
            CacheService.Current.SepicalLang = cn;
            Lib.Log.Log.Info("SetUILang 4->" + CacheService.Current.SepicalLang.ToString());
        }

        /// <summary>
        /// Animation is on when there is no user name or no stored domain info; otherwise the
        /// stored EnabledAni decides.
        /// </summary>
        private bool GetEnabledAni(string userName = null)
        {
            if (userName == null)
            {
                return true;
            }
            // .Result blocks the calling thread until the lookup finishes.
            VersionModel versionDomainModel = this.LocalClientService.GetDomainUserInfo(userName).Result;
            if (versionDomainModel == null)
            {
                return true;
            }
            return versionDomainModel.EnabledAni;
        }
        private void SetDomainUserInfo()
        {
        }
    }
}
