/*
 * Acts as a shared client helper that keeps menu check marks in line with the user's settings and
 * keeps per-user data in STSHelper tables. The menu updaters get items through caller-supplied
 * lookup delegates. They clear the old check mark and set the one that matches the configuration.
 * Background images and tip switches are keyed by the lower-cased user name, and background bytes
 * are also kept in the cache service. Process records written by SaveProcessInfo are read back by
 * HandleCloseCTCS, which ends other TELBEZO processes and deletes their databases. Theme brushes move
 * between XAML resource dictionaries, JSON files and the cache.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

using Client.Common.ViewModel;
using Client.EntityModels.Login;
using Client.Common.Base;
using Client.MapModels;
using Client.Common;
using Client.Service.StaticService;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using WinForms = System.Windows.Forms;
using Drawing = System.Drawing;
using System.Windows.Media.Animation;

using Color = System.Windows.Media.Color;
using Button = System.Windows.Controls.Button;
using ComboBox = System.Windows.Controls.ComboBox;
using Control = System.Windows.Controls.Control;
using ListBox = System.Windows.Controls.ListBox;
using Path = System.IO.Path;
using TextBox = System.Windows.Controls.TextBox;
using ToolTip = System.Windows.Controls.ToolTip;
using static Lib.Log.Log;
using System.Media;
using Lib.Misc;
using System.Windows.Controls.Primitives;
using System.Data.SqlTypes;
using Client.Service.WcfService;
using System.Windows.Media.Effects;
using System.Windows.Resources;
using System.Diagnostics.Eventing.Reader;
using System.Windows.Interop;

namespace Client.Service.WcfService
{
    public partial class LocalClientService : ViewModelBase
    {
        /// <summary>
        /// Suffix added after a custom name, Pro version or domain type to form a per-domain key
        /// prefix.
        /// </summary>
        private string DefaultTranslateDomainString = "DefaultTranslateDomainString";
        /// <summary>
        /// Local event records in Table_OpenTranslatedFiles carry one of the status strings below
        /// in their Tag; CheckLocalEvents rewrites Translating as Canceled.
        /// </summary>
        public const string Table_LoginUserlist = "loginuserlist";
        public const string Table_OpenTranslatedFiles = "Table_OpenTranslatedFiles";

        public const string OnServer = "On Server";
        public const string Failed = "Failed";
        public const string Canceled = "Canceled";
        public const string Successed = "Successed";
        public const string Exporting = "Exporting";
        public const string Translating = "Translating";
        public const string Translate = "Translate";
        public const string Export = "Export";


        /// <summary>
        /// Table that maps each lower-cased user name to the raw bytes of that user's background
        /// image.
        /// </summary>
        public const string Table_UserNameBackImg = "Table_UserNameBackImg";
        public const string UserConfiguration = "UserConfiguration";

        public const string ImageStartString = @"/Client.Wpf.Shell;component/Images/Flags/";

        /// <summary>
        /// Maps a theme style name to the colour names offered for it; filled once by the
        /// constructor through InitFirstThemeColors.
        /// </summary>
        private Dictionary<string, List<string>> ThemeColors = new Dictionary<string, List<string>>();

        /// <summary>
        /// Menu layouts as tag lists; an entry holding commas lists several tags in one string,
        /// such as a group and its items. The variants differ in content, for example OFFMenuTags
        /// has no texttranslate, scan or checkupdate entries.
        /// </summary>
        public string[] CBMenuTags = {
            "filestranslate", "texttranslate", "opentranslatedir", "mymemory", "historyfile",
            "opentransPath", "openexportPath", "scandst,offscandst,opensc,openst",
            "uilang,zhCN,koKR,enUS","set,translateset,langsetting,basicset,uiset,changepw","sys,checkupdate,about,logout",
            "hide", "exit"
        };
        public string[] OFFMenuTags = {
            "filestranslate", "opentranslatedir", "mymemory", "historyfile",
            "opentransPath", "openexportPath",
            "uilang,zhCN,koKR,enUS","set,translateset,langsetting,basicset,uiset,changepw","sys,about,logout",
            "hide", "exit"
        };

        /// <summary>
        /// Unlike the other layouts, this one adds the tool entries and has no uilang group and no
        /// langsetting item.
        /// </summary>
        public string[] WHOFFMenuTags = {
            "filestranslate",  "opentranslatedir",  "mymemory", "historyfile",
            "aligntool", "converter", "smalltool", "term",
            "opentransPath", "openexportPath",
            "set,translateset,basicset,uiset,changepw","sys,about,logout",
            "hide", "exit"
        };
        public string[] CommonMenuTags = {
            "filestranslate", "texttranslate","chat", "mymemory", "historyfile", "opentranslatedir",
            "opentransPath", "openexportPath",
            "scandst,offscandst,opensc,openst",
            "uilang,zhCN,koKR,enUS","set,translateset,langsetting,basicset,uiset,changepw","sys,checkupdate,about,logout",
            "hide", "exit"
        };
        public string[] LSPsMenuTags =
          {
            "texttranslate",   "opentranslatedir","mymemory", "historyfile", "chat",
            "opentransPath", "openexportPath",
            "scandst,offscandst,opensc,openst",
            "uilang,zhCN,koKR,enUS","set,translateset,langsetting,basicset,uiset,changepw","sys,checkupdate,about,logout",
            "hide", "exit"
         };
        private int MenuLocalTransFileCount = 10;
        private int MenuLocalExportFileCount = 10;

        /// <summary>
        /// Theme colour lists must exist before any caller reads ThemeColors, so they are built
        /// here.
        /// </summary>
        public LocalClientService()
        {
            InitFirstThemeColors();
        }

        public void InitTranslateDefaultDomainID()
        {
            string DefaultTranslateDomainKeyString = string.Empty;
            bool IsCustom = StaticService.CacheService.Current.IsCustom;
            bool IsPro = StaticService.CacheService.Current.DomainType == "Pro";
            string domianPrefix = string.Empty;
            // The prefix source depends on the edition: a custom build uses its short name (null
            // counts as empty), Pro uses the stored CurrentProVersion value, and anything else
            // uses the domain type. For example, CustomNameShort "Abc" gives
            // "AbcDefaultTranslateDomainString".
            if (IsCustom)
            {
                string CustomNameShort = StaticService.CacheService.Current.CustomNameShort != null ?
                    StaticService.CacheService.Current.CustomNameShort : string.Empty;
                domianPrefix = string.Format("{0}{1}", CustomNameShort, DefaultTranslateDomainString);
            }
            else if (IsPro)
            {
                string CurrentProVersion = GetDicStrsTableData("CurrentProVersion");
                domianPrefix = string.Format("{0}{1}", CurrentProVersion, DefaultTranslateDomainString);
            }
            else
            {
                string domainType = StaticService.CacheService.Current.DomainType.ToString();
                domianPrefix = string.Format("{0}{1}", domainType, DefaultTranslateDomainString);
            }
            DefaultTranslateDomainKeyString = domianPrefix;
            SetDicStrsTableData("translateDefaultDomainKeyString", DefaultTranslateDomainKeyString);
        }

        /// <summary>
        /// Runs on the thread pool. Every local event record still tagged Translating when this
        /// runs is set to Canceled and written back under its own Index key.
        /// </summary>
        public async Task CheckLocalEvents()
        {
            await Task.Run(() =>
            {
                var events = FindDatas<long, LocalEventModel>(Table_OpenTranslatedFiles,
                               (Y, K) => K.Tag == Translating);
                // The Any check only skips the loop; with no matches nothing is written.
                if (events.Any())
                {
                    events.ToList().ForEach(X =>
                    {
                        X.Tag = Canceled;
                        SetData(Table_OpenTranslatedFiles, X.Index, X);
                    });
                }
            });
        }
        //读取【保存的批量翻译的提示开关】
        public bool GetIsShowBatchTips()
        {
            // The key match ignores case, which agrees with SetIsShowBatchTips storing the key
            // lower-cased.
            return STSHelper.FindRecord<string, bool>("IsShowBatchTips", (Y, K) => Y.ToLower() == StaticService.CacheService.Current.User.UserName.ToLower());
        }
        //保存【批量翻译的提示开关】
        public void SetIsShowBatchTips(bool isshow)
        {
            STSHelper.AddRow<string, bool>("IsShowBatchTips", StaticService.CacheService.Current.User.UserName.ToLower(), isshow);
        }
        /// <summary>
        /// Each mode tag is looked up in the top-level menu first and then in the second-level
        /// menu. Tags that neither lookup finds are dropped.
        /// </summary>
        public void UpdateMenuTranslateMode(UserConfigurationVModel userConfig,
            Func<string, MenuInfoVModel> GetTopMenuItemFunc = null, Func<string, MenuInfoVModel> GetSecondMenuItemFunc = null)
        {
            #region 更新翻译模式
            // The query is lazy, so every ToList below calls the lookup delegates again and must
            // get the same item instances back.
            List<string> models = new List<string>() { "normalmode", "exactmode", "ocrmode" };
            var translatemenuitems = models.Select(
               X =>
               {
                   var menuitem = GetTopMenuItemFunc?.Invoke(X) ?? GetSecondMenuItemFunc?.Invoke(X);
                   return menuitem;
               }
               ).Where(T => T != null);

            // Only the first checked item is cleared, which assumes at most one mode was checked
            // before.
            var ischecked = translatemenuitems.ToList().FirstOrDefault(X => X.IsChecked);
            if (ischecked != null) ischecked.IsChecked = false;
            // Without ExtendInfo the mode defaults to Normal. Otherwise the stored TranslateMode
            // value is parsed by enum name, so any text that is not a TranslateMode name throws
            // here.
            TranslateMode selectmodelinfo = (TranslateMode)Enum.Parse(typeof(TranslateMode), userConfig.ExtendInfo != null ?
                GetExtendInfo(userConfig.ExtendInfo, "TranslateMode").ToString() : "Normal");
            // Matching uses containment after lower-casing: TranslateMode.Exact gives "exact",
            // which is found in the tag "exactmode".
            var selectmode = translatemenuitems.ToList().FirstOrDefault(t =>
                 ((string)t.Tag).ToString().ToLower().Contains(selectmodelinfo.ToString().ToLower()));
            if (selectmode != null)
            {
                selectmode.IsChecked = true;
            }
            #endregion 更新翻译模式
        }


        /// <summary>
        /// Same lookup as the mode menu, but the tag must equal the culture name exactly, for
        /// example "ko-KR".
        /// </summary>
        public void UpdateMenuUILang(string tag,
            Func<string, MenuInfoVModel> GetTopMenuItemFunc = null, Func<string, MenuInfoVModel> GetSecondMenuItemFunc = null)
        {
            var models = new List<string>() { "zh-CN", "en-US", "ko-KR", "th-TH" };
            var translatemenuitems = models.Select(
               X =>
               {
                   var menuitem = GetTopMenuItemFunc?.Invoke(X) ?? GetSecondMenuItemFunc?.Invoke(X);
                   return menuitem;
               }
               ).Where(T => T != null);

            var ischecked = translatemenuitems.ToList().FirstOrDefault(X => X.IsChecked);
            if (ischecked != null) ischecked.IsChecked = false;
            var selectmode = translatemenuitems.ToList().FirstOrDefault(T => (string)T.Tag == tag);

            if (selectmode != null)
                selectmode.IsChecked = true;
            else
            {
                // When no item has the requested tag, for example "th-TH" with no Thai entry, the
                // first item whose tag starts with "en-" is checked instead. First throws if items
                // exist but none is English.
                if (translatemenuitems.Any())
                    translatemenuitems.First(X => ((string)X.Tag).ToLower().StartsWith("en-")).IsChecked = true;
            }
        }

        /// <summary>
        /// Maps each DoubleLang value to one fixed tag. When the setting has no matching item, the
        /// setting is reset and the reset is published.
        /// </summary>
        public void UpdateMenuDoubleLang(UserConfigurationVModel userConfig,
            Func<string, MenuInfoVModel> GetTopMenuItemFunc = null, Func<string, MenuInfoVModel> GetSecondMenuItemFunc = null)
        {
            List<string> models = new List<string>() { "closedl", "beforesentence", "aftersentence",
            "beforeparagraph","afterparagraph","beforepage","afterpage"
        };
            var translatemenuitems = models.Select(
               X =>
               {
                   var menuitem = GetTopMenuItemFunc?.Invoke(X) ?? GetSecondMenuItemFunc?.Invoke(X);
                   return menuitem;
               }
               ).Where(T => T != null);
            var ischecked = translatemenuitems.ToList().FirstOrDefault(X => X.IsChecked);
            if (ischecked != null) ischecked.IsChecked = false;
            // The nested conditionals act as a lookup from the enum value to its tag, for example
            // AfterSentence gives "aftersentence". A value outside the seven cases matches no
            // item.
            var selectmode = translatemenuitems.ToList()
                .FirstOrDefault(T => (DoubleLangEnum)((int)userConfig.DoubleLang) == DoubleLangEnum.CloseDoubleLang ?
            (string)T.Tag == "closedl" : userConfig.DoubleLang == DoubleLangEnum.BeforeParagraph ?
                (string)T.Tag == "beforeparagraph" : userConfig.DoubleLang == DoubleLangEnum.AfterParagraph ?
                (string)T.Tag == "afterparagraph" : userConfig.DoubleLang == DoubleLangEnum.BeforeSentence ?
                (string)T.Tag == "beforesentence" : userConfig.DoubleLang == DoubleLangEnum.AfterSentence ?
                (string)T.Tag == "aftersentence" : userConfig.DoubleLang == DoubleLangEnum.BeforePage ?
                (string)T.Tag == "beforepage" : userConfig.DoubleLang == DoubleLangEnum.AfterPage ?
                (string)T.Tag == "afterpage" : false);
            if (selectmode != null)
                selectmode.IsChecked = true;
            else
            {
                if (translatemenuitems.Any())
                {
                    // The fallback checks the first item that resolved in list order. That is
                    // "closedl" only when that item exists, but the setting is always reset to
                    // CloseDoubleLang.
                    translatemenuitems.First().IsChecked = true;
                    userConfig.DoubleLang = DoubleLangEnum.CloseDoubleLang;
                    StaticService.CacheService.Current.DoubleLangEnum = DoubleLangEnum.CloseDoubleLang;
                    // Updating the config object, the cache and then notifying subscribers keeps
                    // all three in line with the menu state.
                    MessageBase.NotifyObject("UpdateUserConfigrations", userConfig);
                }
            }
        }

        /// <summary>
        /// Deserializes the JSON into the shape of the template from GetUserExtendInfoDefine and
        /// reads one member by name. It returns an empty string for null JSON and null when that
        /// member is null.
        /// </summary>
        public object GetExtendInfo(string json, string name)
        {
            var define = GetUserExtendInfoDefine();
            if (json == null) return "";
            dynamic jsonobj = json.DeserializeAnonymousType(define);
            if (jsonobj[name] == null)
                return null;
            return jsonobj[name];
        }

        /// <summary>
        /// Runs on the thread pool. The existing row is deleted before the new one is set, and the
        /// cache is only updated when the file gave bytes. The user name is lower-cased so that
        /// lookups can ignore case.
        /// </summary>
        public static Task SetUserBackImg(string userName, string fileName)
        {
            return Task.Run(() =>
            {
                var bytesfromfilename = GetBytesFromFileName(fileName);
                if (bytesfromfilename != null)
                {
                    STSHelper.DeleteRow<string, byte[]>(Table_UserNameBackImg, userName.ToLower());
                    STSHelper.SetRow<string, byte[]>(Table_UserNameBackImg, userName.ToLower(), bytesfromfilename);
                    StaticService.CacheService.Current.BackBytes = bytesfromfilename;
                }
            });
        }

        /// <summary>
        /// 获取用户背景图片
        /// </summary>
        /// <param name="userName"></param>
        public static Task<BitmapImage> GetUserBackImg(string userName)
        {
            return Task.Run(() =>
            {
                try
                {
                    if (string.IsNullOrEmpty(userName))
                    {
                        return null;
                    }

                    if (StaticService.CacheService.Current.BackBytes == null)
                    {
                        var bytesishavings = STSHelper.FindRecord<string, byte[]>(Table_UserNameBackImg,
                                   (Y, K) => Y.ToLower() == userName.ToLower());

                        if (bytesishavings != null)
                        {
                            BitmapImage itimge = ByteArrayToBitmapImage(bytesishavings);

                            StaticService.CacheService.Current.BackBytes = bytesishavings;

                            return itimge;
                        }
                    }
                    else
                    {
                        return ByteArrayToBitmapImage(StaticService.CacheService.Current.BackBytes);
                    }
                }
                catch
                {
                    return null;
                }
                return null;

            });
        }
        /// <summary>  
        /// 字节数组转BitmapImage  
        /// </summary>  
        /// <param name="array">字节数组</param>  
        /// <returns></returns>  
        public static BitmapImage ByteArrayToBitmapImage(byte[] array)
        {
            using (var stream = new MemoryStream(array))
            {
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.StreamSource = stream;
                bitmapImage.EndInit();
                bitmapImage.Freeze();
                return bitmapImage;
            }
        }


        /// <summary>
        /// Update hooks registered from outside through SetCheckUpdate and SetExcuteUpdateAction.
        /// CheckUpdate awaits its delegate without a null check, so SetCheckUpdate must run first.
        /// </summary>
        private static Func<Task<bool>> CheckUpdateAction { get; set; }
        private static Action ExcuteUpdateAction { get; set; }

        public static void SetCheckUpdate(Func<Task<bool>> _CheckUpdateAction)
        {
            CheckUpdateAction = _CheckUpdateAction;
        }

        /// <summary>
        /// Returns the result of AutoRun.SetMeAutoStart, or false after logging when AutoRun
        /// throws.
        /// </summary>
        public static bool SetAutoRun(string quickName, string exePath, bool isAutoRun)
        {
            try
            {
                var run = new AutoRun(quickName, exePath);
                return run.SetMeAutoStart(isAutoRun);
            }
            catch (Exception ex)
            {
                Error(ex.Message, ex);
            }
            return false;
        }
        /// <summary>
        /// Any exception is logged and reported as false, so a failure reads the same as no startup
        /// link.
        /// </summary>
        public static bool HasAutoRunInk(string exePath)
        {
            try
            {
                return AutoRun.HasAutoRunInk(exePath);
            }
            catch (Exception ex)
            {
                Error(ex.Message, ex);
                return false;
            }
        }
        /// <summary>
        /// Compares the whole argument with the extension list, ignoring case. ".PNG" returns true,
        /// but "photo.png" returns false, so callers must pass only the extension with its dot.
        /// </summary>
        public static bool IsImage(string name)
        {
            var imgs = new List<string>()
            {
                ".Jpg", ".Jpeg", ".Png", ".Gif", ".Bmp", ".Tif", ".Jfif", ".Tiff", ".Jp2"
            };
            return imgs.Any(T => T.ToLower() == name.ToLower());
        }

        public static void SetExcuteUpdateAction(Action _ExcuteUpdateAction)
        {
            ExcuteUpdateAction = _ExcuteUpdateAction;
        }
        public static async Task<bool> CheckUpdate()
        {
            bool CheckUpdate = await CheckUpdateAction();
            return CheckUpdate;
        }
        /// <summary>
        /// Does nothing when no update action was registered.
        /// </summary>
        public static void ExcuteUpdate()
        {
            ExcuteUpdateAction?.Invoke();
        }

        /// <summary>
        /// The anonymous object only gives GetExtendInfo the member names and types to deserialize
        /// into; its values are the defaults.
        /// </summary>
        public object GetUserExtendInfoDefine()
        {
            return new
            {
                ShowBatchTranslateTip = ""
                ,
                DoubleLang = false
                ,
                TranslateMode = TranslateMode.Normal

            };
        }

        /// <summary>
        /// Loads the packed sound.wav resource and plays it through SoundPlayer.Play, which does
        /// not wait for playback. Load or play errors are logged and not thrown.
        /// </summary>
        public void PlaySound()
        {
            try
            {
                Uri uri = null;
                uri = new Uri($"/Client.Wpf.Shell;component/Files/sound.wav", UriKind.RelativeOrAbsolute);
                StreamResourceInfo resourceinfo = System.Windows.Application.GetResourceStream(uri);
                var player = new System.Media.SoundPlayer(resourceinfo.Stream);
                //播放声音
                player.Play();
            }
            catch (Exception ex)
            {
                Error(ex.Message, ex);
            }
        }


        /// <summary>
        /// Normal gets the 13 shared entries plus six dark colours (19 in all), Sketch gets the
        /// shared entries plus SteelBlue (14), and Common gets only the 13 shared entries.
        /// </summary>
        private void InitFirstThemeColors()
        {
            List<string> preChoice = new List<string>()
            {
                "Normal", "Pro", "BiologicalMedicine", "Financial", "InternationalProject", "LegalContract", "Patent","Ug","Bo","CollegeBase","CollegeFlagship","ForeignTradeEB","MilitaryIntelligence"
            };
            List<string> darckDefineList = new List<string>()
            {
                "Purple", "Black", "Blue", "Green","Red","Orange"
            };
            List<string> sketchDefineList = new List<string>()
            {
               "SteelBlue"
            };
            List<string> first = new List<string>();
            List<string> second = new List<string>();
            first.AddRange(preChoice);
            first.AddRange(darckDefineList);
            second.AddRange(preChoice);
            second.AddRange(sketchDefineList);
            AddToThemeColors("Normal", first, ThemeColors);
            AddToThemeColors("Sketch", second, ThemeColors);
            AddToThemeColors("Common", preChoice, ThemeColors);
        }
        /// <summary>
        /// For every process database under the current domain path, it reads the stored process
        /// records and checks the first one's ID. It returns the database path whose record belongs
        /// to this process, or an empty string when none does.
        /// </summary>
        public string HandleCloseCTCS()
        {
            // 查询当前域名里已有的CTC调用路径的数据库名 
            var DBPathNames = STSHelper.GetProcessDBNames(StaticService.CacheService.Current.DomainPathUnique);
            Info("-------------- ------------------------------");
            var cid = Process.GetCurrentProcess().Id;
            Info($@"DisposeNotify->Will Exit! Process ID->" + cid.ToString());
            Info($@"DisposeNotify->notifyIcon Disposed! Process ID->" + cid.ToString() + $@"," + StaticService.CacheService.Current.DomainType.ToString());
            // Looks up TELBEZO processes only to log their count and IDs; the kill decision below
            // relies on the stored records.
            var processes = Process.GetProcessesByName("TELBEZO");
            Info($@"DisposeNotify CheckTwice Exists！Count->{processes.Length.ToString()}");

            string ids = string.Join(",", processes.Select(T => T.Id.ToString()));
            Info($@"DisposeNotify CheckTwice Exists！IDS->{ids}");
            string currentdbpath = "";


            if (DBPathNames != null && DBPathNames.Count() != 0)
            {
                DBPathNames.ToList().ForEach(t =>
                {
                    try
                    {
                        // An empty record list makes index 0 throw, and GetProcessById throws for
                        // a process that has exited. Both land in the catch, which deletes that
                        // database.
                        var lastctcinfos = GetAllTELBEZOProcessInfos(t.DBPath);
                        var pid = lastctcinfos[0].ID;

                        var telbezoProcess = Process.GetProcessById(pid);
                        // A live TELBEZO process other than this one is killed and its database
                        // deleted. A live process with another name is left alone and its database
                        // is kept.
                        if (telbezoProcess.ProcessName == "TELBEZO" && telbezoProcess.Id != cid)
                        {
                            Info(@"Killed Other TELBEZO! Process ID->" + telbezoProcess.Id.ToString() +
                                @"," + StaticService.CacheService.Current.DomainType.ToString());
                            telbezoProcess.Kill();
                            STSHelper.DeleteDomainDB(t.DBPath);
                        }
                        if (telbezoProcess.Id == cid)
                        {
                            currentdbpath = t.DBPath;
                        }
                    }
                    catch
                    {
                        STSHelper.DeleteDomainDB(t.DBPath);
                    }
                });
            }
            Info("--------------------------------------------");
            return currentdbpath;
        }
        /// <summary>
        /// Builds the name "{DomainType}_{pid}", passes it with the domain type and path to
        /// STSHelper.SetNewString, and uses the returned string as the database for the record.
        /// HandleCloseCTCS reads these records back through GetAllTELBEZOProcessInfos.
        /// </summary>
        public void SaveProcessInfo()
        {
            var newmd5Str = STSHelper.
                SetNewString($"{StaticService.CacheService.Current.DomainType.ToString()}" +
                $"_{Process.GetCurrentProcess().Id}",
                StaticService.CacheService.Current.DomainType, StaticService.CacheService.Current.DomainPathUnique);
            // The record is keyed by this process ID and stores the domain type and the same ID.
            STSHelper.SetRowByNewDB(newmd5Str, "TELBEZOProcessInfos", Process.GetCurrentProcess().Id,
            new ProcessInfo() { DominType = StaticService.CacheService.Current.DomainType.ToString(), ExtendInfo = null, ID = Process.GetCurrentProcess().Id });
        }
        public ProcessInfo[] GetAllTELBEZOProcessInfos(string DBPath)
        {
            ProcessInfo[] infos = STSHelper.FindAllRecordsByNewDB<int, ProcessInfo>(DBPath,
                "TELBEZOProcessInfos")
                .ToArray();
            return infos;
        }
        /// <summary>
        /// Passes the name "{DomainType}_{pid}" itself, not the string SetNewString returned, as
        /// the database identifier, and removes the record with the given ID.
        /// </summary>
        public void DeleteProcessInfo(int id)
        {
            STSHelper.DeleteRowByNewDB<int, ProcessInfo>($"{StaticService.CacheService.Current.DomainType.ToString()}" +
                $"_{Process.GetCurrentProcess().Id}", "TELBEZOProcessInfos", id);
        }

        /// <summary>
        /// Deletes every TELBEZOProcessInfos row for which the predicate returns true, through
        /// STSHelper.DeleteRows without a database argument.
        /// </summary>
        public void DeleteProcessInfo(Func<int, ProcessInfo, bool> pred)
        {
            STSHelper.DeleteRows("TELBEZOProcessInfos", pred);

        }

        /// <summary>
        /// Overwrites the file (append is false) with the brushes as JSON. Any write or serialize
        /// error is logged and gives false.
        /// </summary>
        public bool BuildTelbezoColorFile(string fileName, List<BrushModel> brushes)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(fileName, false))
                {
                    string jsonstring = JsonHelper.SerializeObject(brushes);
                    sw.Write(jsonstring);
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message, ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The file is read outside the try, so a missing or unreadable file throws to the caller.
        /// Only JSON parse errors are logged and turned into null.
        /// </summary>
        public List<BrushModel> LoadTelbezoColorFile(string fileName)
        {
            string f = fileName;
            var json = File.ReadAllText(f);
            try
            {
                var brushes = json.DeserializeJsonToList<BrushModel>();
                return brushes;
            }
            catch (Exception ex)
            {
                Error(ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// Loads the dictionary at Themes/PallettedColors/{theme}/{color}.xaml; for example
        /// "Normal" and "Blue" give .../Normal/Blue.xaml. Every key must be a string or the Cast
        /// throws. Each value is stored as its ToString text, which for a SolidColorBrush is its
        /// colour such as "#FF3366CC".
        /// </summary>
        public List<BrushModel> GetCurrentXamlBrushes(string themeName, string colorName)
        {
            var currenColorDict = System.Windows.Application.LoadComponent(
                new Uri(@"/Client.Wpf.Shell;component/006_Client/src/Controls/Themes/PallettedColors/" + themeName + "/" + colorName + ".xaml", UriKind.RelativeOrAbsolute))
                as ResourceDictionary;
            List<BrushModel> result = currenColorDict.Keys.Cast<string>().Select(T =>
               new BrushModel()
               {
                   Name = T,
                   Value = currenColorDict[T].ToString()
               }).ToList();
            return result;
        }

        /// <summary>
        /// Replaces any earlier temporary set in the cache; the list itself is stored, not a copy.
        /// </summary>
        public void SaveTmpBrushes(List<BrushModel> brushes)
        {
            StaticService.CacheService.Current.TmpBrushes = brushes;
        }

        /// <summary>
        /// Looks for the record keyed "{userName}_{themeName}" whose dictionary holds colorName,
        /// with null counted as an empty name. For example, user "amy" and theme "Normal" give the
        /// key "amy_Normal". When it is found, the brush list under that colour name is returned,
        /// otherwise null.
        /// </summary>
        public List<BrushModel> GetCustomBrushes(string userName, string themeName, string colorName)
        {
            var models = STSHelper.FindRecord<string, Dictionary<string, List<BrushModel>>>("CustomThemeColor", (key, record) => record.Keys.Any(re => re == (colorName ?? "")) && (key == userName + "_" + themeName));
            if (models == null)
            {
                models = STSHelper.FindRecord<string, Dictionary<string, List<BrushModel>>>("CustomThemeColor", (key, record) => true);
                return null;
            }
            else
                return (models)[colorName ?? ""];
        }


    }
}
