/*
 * Turns menu tag strings into menu objects by reading the public fields of MenusBuild whose names
 * equal the tags, and turns menus back into tag strings. A tag string is either one tag or a
 * comma-separated group whose first tag is the parent and whose other tags are its sub-items. The
 * tag lists come from fixed lists or from the cache's state: the custom menus, the off version and
 * its OffType, and the domain type. The records submenus are rebuilt from the current user's rows
 * in the local events table; clicking a row opens its file or drops a row whose file is gone. The
 * rest keeps the tag-to-label-key map, opens files and folders, builds the file-type filter lists
 * and reads and writes the shared configuration and the TELBEZOCount counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Client.EntityModels.Menu;
using Client.Common.Base;
using Client.Common.ViewModel;
using Core.Model;
using Core.ClientService.Model;
using Client.Service.StaticService;
using System.Reflection;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Lib.Log;
using System.Diagnostics;
using System.ComponentModel;
using System.IO;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Common;
using Core.ClientService.Client;

namespace Client.Service.WcfService
{
    public partial class LocalClientService : ViewModelBase
    {
        /// <summary>
        /// The shared configuration, read on a pool thread from the UserConfigs row whose key is
        /// CommonUser.
        /// </summary>
        public Task<UserConfig> GetCommonUserConfig()
        {
            return Task.Run(()=> STSHelper.FindRecord<string, UserConfig>("UserConfigs", (y, k)=>y=="CommonUser"));
        }
        /// <summary>
        /// Writes the stored TELBEZOCount plus one, or 0 when clear is set; the current value is
        /// read first even when clear is set. With 3 stored it writes 4, and with clear it writes
        /// 0. The task's result is what SetRow returns.
        /// </summary>
        public Task<bool> SetTELBEZOCount(bool clear = false)
        {
            return Task.Run(async ()=> {
                var count = await GetTELBEZOCount() + 1;
                if (clear) count = 0;
                return  STSHelper.SetRow("TELBEZOCount", "TELBEZOCount", count);
            });
        }
        /// <summary>
        /// The counter is a single row whose table and key are both named TELBEZOCount.
        /// </summary>
        public Task<int> GetTELBEZOCount()
        {
            return Task.Run(() => STSHelper.FindRecord<string, int>("TELBEZOCount", (y, k) => y == "TELBEZOCount"));
        }
        

        /// <summary>
        /// While the application is locked, the menu offers only exit and logout, written as
        /// TrayMenu member names.
        /// </summary>
        public List<string> LockApplicationMenuTags()
        {
            return new List<string>() { TrayMenu.exit.ToString(), TrayMenu.logout.ToString() };
        }
        
        /// <summary>
        /// The tags are read on the calling thread and the menus are built on a pool thread;
        /// GetMenusFromStrings goes to the dispatcher itself for the MenusBuild it reads.
        /// </summary>
        public async Task<List<MenuInfo>> GetLockContextMenuItemsLocal()
        {
            string[] menus = LockApplicationMenuTags().ToArray();
           return await Task.Run(() => {
                var ret = GetMenusFromStrings(menus);
               return ret;
          }
            );
        }
        /// <summary>
        /// The literal tags are matched against MenusBuild field names in the same way as the
        /// TrayMenu names.
        /// </summary>
        public List<string> DisconnectedMenuTags()
        {
            return new List<string>() { TrayMenu.exit.ToString(), "opentransPath", "openexportPath", "logout" };
        }
        /// <summary>
        /// An entry with commas is a group, so "set,translateset,basicset,uiset,changepw" gives a
        /// settings menu with those four entries as its sub-items.
        /// </summary>
        public List<string> GetNotifyMenuTags()
        {
            // Only the WH off version drops langsetting from the settings group; other off
            // versions fall through to the common list below.
            if (Client.Service.StaticService.CacheService.Current.IsOffVersion)
            {
                if (Client.Service.StaticService.CacheService.Current.OffType == OffType.WH)
                    return new List<string>() { TrayMenu.showlogin.ToString(), TrayMenu.showfloat.ToString(), "set,translateset,basicset,uiset,changepw",
                "logout", TrayMenu.exit.ToString() };
            }
             // An enum's ToString gives the member's name, so $"{TrayMenu.set}" starts the group
             // with the same tag, set, as the WH list does.
             return new List<string>() { TrayMenu.showlogin.ToString(), TrayMenu.showfloat.ToString(), $"{TrayMenu.set},translateset,langsetting,basicset,uiset,changepw",
                "logout", TrayMenu.exit.ToString() };

        }
        /// <summary>
        /// After login every tag stands alone, so set has no sub-items here and its entries appear
        /// beside it in the menu.
        /// </summary>
        public List<string> LoginedNotifyMenuTags()
        {
            return new List<string>() {TrayMenu.showfloat.ToString(), "set", TrayMenu.translateset.ToString(), TrayMenu.langsetting.ToString(), TrayMenu.basicset.ToString(),
                TrayMenu.uiset.ToString(), TrayMenu.changepw.ToString(), TrayMenu.logout.ToString(), TrayMenu.exit.ToString() };
        }
        /// <summary>
        /// With no connection, only showlogin and exit are offered.
        /// </summary>
        public List<string> DisconnectedNotifyMenuTags()
        {
            return new List<string>() { TrayMenu.showlogin.ToString(), TrayMenu.exit.ToString() };
        }
        
        /// <summary>
        /// This follows the lock menu's pattern, with the tags that GetNotifyMenuTags picks from
        /// the cache's state.
        /// </summary>
        public async Task<List<MenuInfo>> GetNotifyContextMenuItemsLocal()
        {
            string[] menus = GetNotifyMenuTags().ToArray();
            return await Task.Run(() => {
                var ret = GetMenusFromStrings(menus);
                return ret;
             }
           );
        }

        /// <summary>
        /// The tags are picked in this order. A custom list wins over everything else. An off
        /// version gets WHOFFMenuTags when OffType is WH and OFFMenuTags otherwise. An online
        /// client gets CBMenuTags when DomainType equals the name of DomainType.CB, and
        /// CommonMenuTags in every other case.
        /// </summary>
        public string[] GetCurrentMenuTags()
        {
            string[] menus;
            if (Client.Service.StaticService.CacheService.Current.IsCustom)
            {
                // The custom array is returned as it is, so it is the same array the cache holds.
                menus = Client.Service.StaticService.CacheService.Current.CustomAllMenus;
            }
            else
            {
                if (Client.Service.StaticService.CacheService.Current.IsOffVersion)
                {

                    if(Client.Service.StaticService.CacheService.Current.OffType == OffType.WH)
                    {
                        menus = WHOFFMenuTags;
                    }
                    else
                    {
                        menus = OFFMenuTags;
                    }
                }
                else
                {
                    if (Client.Service.StaticService.CacheService.Current.DomainType == DomainType.CB.ToString())
                    {
                        menus = CBMenuTags;
                    }
                    else
                    {
                        menus = CommonMenuTags;
                    }
                }
            }
            
            return menus;
        }
        public async Task<List<MenuInfo>> GetContextMenuItemsLocal()
        {
            // The cache is read here, on the calling thread, before the pool thread starts
            // building the menus.
            string[] menus = GetCurrentMenuTags();
            
            return await Task.Run(() => {

                var ret = GetMenusFromStrings(menus);
                return ret;
            }
           );
        }
        /// <summary>
        /// The result keeps the order of the tags. An empty tag, or a tag with no public field of
        /// that name in MenusBuild, gives nothing and is filtered out.
        /// </summary>
        public static List<MenuInfo> GetMenusFromStrings(string[] menus)
        {
            MenusBuild MenusBuild = null;
            // MenusBuild is created on the dispatcher's thread because callers run this method on
            // pool threads; its fields are then read on the calling thread.
            Application.Current.Dispatcher.Invoke(()=> { MenusBuild = new MenusBuild(); });
            Type mbtype = MenusBuild.GetType();
            var N_menus = menus.Select(str => {
                if (string.IsNullOrEmpty(str))
                {
                    return null;
                }
                string[] strs = str.Split(',');
                if (strs.Length == 1)
                {
                    if (mbtype.GetField(str) != null)
                    {
                        MenuInfo menu_ = (MenuInfo)mbtype.GetField(str).GetValue(MenusBuild);
                        return menu_;
                    }
                }
                else
                {
                    // A group needs its first tag to be a field; when it isn't, the whole group is
                    // dropped, even if its sub-tags exist.
                    if(mbtype.GetField(strs.First()) != null)
                    {
                        MenuInfo menu = (MenuInfo)mbtype.GetField(strs.First()).GetValue(MenusBuild);
                        // The parent's Items is replaced, so any sub-items that MenusBuild gave it
                        // are dropped and only the listed ones remain; a listed tag with no field
                        // is skipped.
                        menu.Items = new List<MenuInfo>();
                        strs.Skip(1).ToList().ForEach(str0 => {
                            if (mbtype.GetField(str0) != null)
                            {
                                menu.Items.Add((MenuInfo)mbtype.GetField(str0).GetValue(MenusBuild));
                            }
                        });
                        return menu;
                    }
                   
                }
                return null;
            }).Where(T=>T!=null).Distinct().ToList();
            return N_menus;
        }

        /// <summary>
        /// Works the other way from GetMenusFromStrings. A menu with sub-items becomes its tag
        /// followed by its sub-items' tags; set with translateset and basicset gives
        /// "set,translateset,basicset". A menu with no sub-items becomes its own tag. Sub-items of
        /// sub-items are not written.
        /// </summary>
        public static string[] MenusModels2Strings(List<MenuInfo> ret)
        {
            var menus = ret.Select(x => {
                if (x.Items != null && x.Items.Count != 0)
                {
                    return x.Tag.ToString() + "," + string.Join(",", x.Items.Select(y => y.Tag.ToString()));
                }
                else
                {
                    return x.Tag.ToString();
                }
                
            }).ToArray();
            return menus;
        }

        /// <summary>
        /// The domains come from the server through ExecuteRequestTask. The cache keeps what Clone
        /// returns, and GetDomains reads that; the caller gets the list as fetched.
        /// </summary>
        public async Task<List<Core.ClientService.Model.Domain>> GetAllDomains()
        {
            var domains = await AsyncExtessions.ExecuteRequestTask(this, ClientManager.Proxy.GetDomainsAsync(), "GetDomainsAsync");
            Client.Service.StaticService.CacheService.Current.AllDomains = domains.Clone();
            return domains;
        }

        /// <summary>
        /// Refreshes the translated-records entry first and then the export-records entry in the
        /// same menus.
        /// </summary>
        public void UpdateOpenPath(List<MenuInfoVModel> Menus)
        {
            UpdateOpenPaths1(Menus, false);
            UpdateOpenPaths1(Menus, true);
        }
        /// <summary>
        /// Rebuilds the opentransPath or openexportPath item from the current user's local records
        /// of the Translate or Export event type whose Info JSON has a non-empty Target; nothing
        /// happens when the item is not in the menus.
        /// </summary>
        public void UpdateOpenPaths1(List<MenuInfoVModel> Menus, bool isexport = false)
        {
            string TagName = isexport ? "openexportPath" : "opentransPath";
            string filter = isexport ? Export : Translate;
            var openPath = Menus.FirstOrDefault(T => T.Tag.ToString() == TagName);
            if (openPath != null)
            {
                // The most records this item lists.
                int count = isexport ? MenuLocalExportFileCount : MenuLocalTransFileCount;
                // Counts every matching record, and a count of zero disables the entry. Both user
                // names are lower-cased, so case doesn't matter; the cache needs a logged-in user.
                var MenuLeftTransLocalCount = this.DataCount<long, LocalEventModel>(Table_OpenTranslatedFiles, (y, k) => k.EventType == filter
                && !string.IsNullOrEmpty(JsonHelper.DeserializeAnonymousType(k.Info, new { Source = "", Target = "" }).Target) && k.UserName.ToLower() == CacheService.Current.User.UserName.ToLower());

                openPath.Disabled = MenuLeftTransLocalCount == 0;
                openPath.Items.Clear();
                // The same filter, sorted in descending order of Time, with the first count
                // records taken.
                List<LocalEventModel> TransLocalModels = FindDatasDesc<long, LocalEventModel, string>(Table_OpenTranslatedFiles, (y, k) => k.EventType == filter
                   && !string.IsNullOrEmpty(JsonHelper.DeserializeAnonymousType(k.Info, new { Source = "", Target = "" }).Target) && k.UserName.ToLower() == CacheService.Current.User.UserName.ToLower()
                   , y => y.Time).Take(count).ToList();
                List<LocalEventModel> ss = FindDatas<long, LocalEventModel>(Table_OpenTranslatedFiles, (y, k) => { var dd = JsonHelper.DeserializeAnonymousType(k.Info, new { Source = "", Target = "" }).Target; return true; }).ToList();
                // Each record becomes a sub-item headed by its target's file name and tagged
                // "target|Index": for the Target "D:\out\report.docx" and Index 12, the header is
                // "report.docx" and the Tag is "D:\out\report.docx|12".
                openPath.Items = new ObservableCollection<MenuInfoVModel>(TransLocalModels.Select(t => {
                    var target = JsonHelper.DeserializeAnonymousType(t.Info, new { Source = "", Target = "" }).Target;
                    return new MenuInfoVModel() { HasChildren = true, Header = System.IO.Path.GetFileName(target), Tag = target + "|" + t.Index.ToString(), ActionCommand = new RelayCommand((object obj) => {
                        
                            // On click, the target is opened if it still exists. Otherwise its row
                            // is deleted by Index, its item is removed and the entry's state is
                            // refreshed.
                            if (File.Exists(target))
                            {
                                OpenTransletedFile(target, false);
                            }
                            else
                            {
                                this.DeleteData<long, LocalEventModel>(Table_OpenTranslatedFiles, t.Index);
                                openPath.Items.Remove(obj as MenuInfoVModel);
                                openPath.Disabled = openPath.Items.Count == 0;
                                HandleOpenPathMoreMemu(openPath, filter);
                            }
                        }) };
                }));
                // The More entry is appended after the record items.
                HandleOpenPathMoreMemu(openPath, filter);
            }
        }

        /// <summary>
        /// Appends one More item that sends ShowLocalEvents with the event type; it returns early
        /// when a More item is already there, so repeated calls don't add a second.
        /// </summary>
        private void HandleOpenPathMoreMemu(MenuInfoVModel openPath, string filter)
        {
            if (openPath.Items.Any(T => T.Tag.ToString() == "More"))
            {
                return;
            }
            if (openPath.Items.Count >= 0)
            {
                openPath.Items.Add(new MenuInfoVModel() { HasChildren = false, Tag = "More", ActionCommand = new RelayCommand((object obj) => {
                    MessageBase.Notify("ShowLocalEvents", filter);
                })
                });
            }
        }
        /// <summary>
        /// Its tag matches canceltranslate in the label map, and clicking it runs the given action.
        /// </summary>
        public MenuInfo GetCancelTranslateMenu(Action<object> actionCommand)
        {
            return new MenuInfo { Tag = "canceltranslate", ActionCommand = new RelayCommand(actionCommand) };
        }
        public MenuInfo GetOpenTranslateFileMenu(Action<object> actionCommand)
        {
            return new MenuInfo { Tag = "opentranslatefile", ActionCommand = new RelayCommand(actionCommand) };
        }
        /// <summary>
        /// Static, so every instance shares the one map, which GetMenuTagToLabelDic fills.
        /// </summary>
        private static Dictionary<string, string> _menuTagToLabelDic;

        public static Dictionary<string, string> MenuTagToLabelDic
        {
            get { return _menuTagToLabelDic; }
            set { _menuTagToLabelDic = value; }
        }

        /// <summary>
        /// Builds the map on first use, and again whenever it is null or empty, even when it was
        /// set to empty from outside.
        /// </summary>
        public static Dictionary<string, string> GetMenuTagToLabelDic()
        {
            if (MenuTagToLabelDic == null || !MenuTagToLabelDic.Any()) {
                var strs = new List<string>() {
                  "uiset,StringView_UISet",
                  "basicset,StringView_BasicSet",
                  "translateset,StringLabel_TranslateSet",
                  "filestranslate,StringView_FilesTranslate",
                  "texttranslate,StringMenu_TextTranslate",
                  "checkupdate,StringMenu_CheckUpdate",
                  "opentranslatedir,StringMenu_OpenTransFileDir",
                  "account,StringMenu_Account",
                  "uilang,StringMenu_Language",
                  "langsetting,StringMenu_SetLang",
                  "mymemory,StringMenu_MyMemory",
                  "historyfile,StringMenu_HistoryFile",
                  "sys,StringMenu_System",
                  "hide,StringMenu_HideFloatMenu",
                  "exit,StringMenu_Exit",
                  "doublelang,StringMenu_DoubleLang",
                  "translatemode,StringMenu_TranslateMode",
                  "chat,StringMenu_Chat",
                  "opentransPath,StringMenu_LocalTranslatedRecords",
                  "openexportPath,StringMenu_LocalExportRecords",
                  "logout,StringMenu_Logout",
                  "about,StringMenu_About",
                  "changepw,StringMenu_ModifyPassword",
                  "set,StringMenu_Settings",
                  "closedl,StringMenu_EBilingualTypeNone",
                  "beforedl,StringMenu_DoubleLangSourceBefore",
                  "afterdl,StringMenu_DoubleLangTargetBefore",
                  "zh-CN,StringFlags_ZS",
                  "ko-KR,StringFlags_KO",
                  "en-US,StringFlags_EN",
                  "th-TH,StringFlags_TH",
                  "exactmode,StringMenu_ExactMode",
                  "normalmode,StringMenu_NormalMode",
                  "ocrmode,StringMenu_OCRMode",
                  "beforesentence,StringMenu_EBilingualTypeCrossSentenceAndSourceFirst",
                  "aftersentence,StringMenu_EBilingualTypeCrossSentenceAndDestinationFirst",
                  "beforeparagraph,StringMenu_EBilingualTypeCrossParagraphAndSourceFirst",
                  "afterparagraph,StringMenu_EBilingualTypeCrossParagraphAndDestinationFirst",
                  "beforepage,StringMenu_EBilingualTypeCrossPageAndSourceFirst",
                  "afterpage,StringMenu_EBilingualTypeCrossPageAndDestinationFirst",
                  "More,StringLabel_MoreDots",
                  "showlogin,StringMenu_ShowLogin",
                  "showfloat,StringMenu_ShowFloatMenu",
                  "contact,StringMenu_Contact",
                  "opentranslatefile,StringLabel_OpenFile",
                  "canceltranslate,StringMenu_CancelTranslate",
                  "scandst,StringView_ScreenWordAndDragMenuText",
                  "offscandst,StringView_CloseScreenWordAndDragTranslate",
                  "opensc,StringView_ScreenWordMenuText",
                  "openst,StringView_DragTranslateMenuText",
                  "aligntool,StringMenu_AlignTool",
                  "converter,StringMenu_Converter",
                  "smalltool,StringMenu_SmallTool",
                  "term,StringMenu_Term"
                };
                // Each entry "tag,key" is split at its comma, so "uiset,StringView_UISet" maps
                // uiset to StringView_UISet. ToDictionary throws on a repeated tag, so each tag
                // must appear only once in the list.
                MenuTagToLabelDic = strs.ToDictionary(X => X.Split(',')[0], X => X.Split(',')[1]);
            }
            return MenuTagToLabelDic;
        }

        public static void OpenTransletedFile(string fileName, bool selectedFile = false)
        {
            if (selectedFile)
            {
                try
                {
                    // Explorer gets /select with the path in quotes, so spaces in the path don't
                    // split the argument and the file is shown selected in its folder.
                    System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + fileName + "\"");
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                    // When Explorer can't be started, the file's folder is opened instead; a
                    // failure there is only logged.
                    Log.Error(ex.Message, ex);
                    Log.Info("OpenTransletedFile 1111->" + System.IO.Path.GetDirectoryName(fileName));
                    try
                    {
                        System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(fileName));
                        Log.Info("OpenTransletedFile 22222->" + System.IO.Path.GetDirectoryName(fileName));
                    }
                    catch(Exception ex2)
                    {
                        Log.Error(ex2.Message + "!!!!!", ex2);
                    }
                }
            }
            else
            {
                // Opening the file itself: an empty name or a missing file is logged and returns
                // before the End log.
                if (string.IsNullOrEmpty(fileName))
                {
                    Log.Info("OpenTransletedFile->Error! File Name is empty!");
                    return;
                }
                Log.Info("OpenTransletedFile->" + fileName + "," + selectedFile);
                if (!System.IO.File.Exists(fileName))
                {
                    Log.Info("OpenTransletedFile->Error! File is not Exists!");
                    return;
                }
                // The file is passed to Process.Start by path; errors from it are not caught here.
                System.Diagnostics.Process.Start(fileName);
            }
            Log.Info("OpenTransletedFile-> End!");
        }

        public static void OpenDirectoy(string dir)
        {
            // The folder is created first, so a folder that doesn't exist yet opens empty instead
            // of being reported as not found.
            if (!System.IO.Directory.Exists(dir))
            {
                System.IO.Directory.CreateDirectory(dir);
            }
            System.Diagnostics.Process.Start(dir);
        }
        /// <summary>
        /// Builds the file-type choices. The first choice is labelled allDisplayText, is checked
        /// and has a null FileType. Eight types follow, each with the name of its
        /// Core.Model.FileType member as FileType.
        /// </summary>
        public List<FileTypeVModel> GetFileTypeModels(string allDisplayText)
        {
            var ret = new List<FileTypeVModel>()
            {
                new FileTypeVModel(){ Name = allDisplayText, IsChecked = true , FileType =null },
                new FileTypeVModel(){ ImgPath = "/Client.Wpf.Shell;component/Images/Common/word.png" , Name = "Word", FileType = Core.Model.FileType.Word.ToString()
              },
                new FileTypeVModel(){ ImgPath = "/Client.Wpf.Shell;component/Images/Common/pdf.png" , Name = "Pdf", FileType = Core.Model.FileType.PDF.ToString()
                },
                new FileTypeVModel(){ ImgPath = "/Client.Wpf.Shell;component/Images/Common/excel.png" , Name = "Excel", FileType = Core.Model.FileType.Excel.ToString()
                },
                new FileTypeVModel(){ ImgPath = "/Client.Wpf.Shell;component/Images/Common/ppt.png" , Name = "PPT", FileType = Core.Model.FileType.POWERPOINT.ToString()
                },
                new FileTypeVModel(){ ImgPath = "/Client.Wpf.Shell;component/Images/Common/txt.png" , Name = "Txt", FileType = Core.Model.FileType.Text.ToString()
                },
                new FileTypeVModel(){ ImgPath = $"/Client.Wpf.Shell;component/Images/Common/odt.png" , Name = "ODT", FileType = Core.Model.FileType.ODT.ToString()
                },
                new FileTypeVModel(){ ImgPath = "/Client.Wpf.Shell;component/Images/Common/image.png" , Name = "Image", FileType = Core.Model.FileType.Image.ToString()
                },
                new FileTypeVModel(){ ImgPath = "/Client.Wpf.Shell;component/Images/Common/fileC2.png" , Name = "Html", FileType = Core.Model.FileType.Html.ToString()
                },
            };
            // The first and last choices are tagged Left and Right to mark the ends of the list.
            ret.FirstOrDefault().Tag = "Left";
            ret.LastOrDefault().Tag = "Right";
            return ret;
        }
        /// <summary>
        /// The same eight types, with no all choice and none checked, so Word takes the Left tag
        /// and Html the Right tag.
        /// </summary>
        public List<FileTypeVModel> GetFileTypeModels()
        {
            var ret = new List<FileTypeVModel>()
            {
                new FileTypeVModel(){ ImgPath = "/Client.Wpf.Shell;component/Images/Common/word.png" , Name = "Word", FileType = Core.Model.FileType.Word.ToString()
              },
                new FileTypeVModel(){ ImgPath = "/Client.Wpf.Shell;component/Images/Common/pdf.png" , Name = "Pdf", FileType = Core.Model.FileType.PDF.ToString()
                },
                new FileTypeVModel(){ ImgPath = "/Client.Wpf.Shell;component/Images/Common/excel.png" , Name = "Excel", FileType = Core.Model.FileType.Excel.ToString()
                },
                new FileTypeVModel(){ ImgPath = "/Client.Wpf.Shell;component/Images/Common/ppt.png" , Name = "PPT", FileType = Core.Model.FileType.POWERPOINT.ToString()
                },
                new FileTypeVModel(){ ImgPath = "/Client.Wpf.Shell;component/Images/Common/txt.png" , Name = "Txt", FileType = Core.Model.FileType.Text.ToString()
                },
                new FileTypeVModel(){ ImgPath = $"/Client.Wpf.Shell;component/Images/Common/odt.png" , Name = "ODT", FileType = Core.Model.FileType.ODT.ToString()
                },
                new FileTypeVModel(){ ImgPath = "/Client.Wpf.Shell;component/Images/Common/image.png" , Name = "Image", FileType = Core.Model.FileType.Image.ToString()
                },
                new FileTypeVModel(){ ImgPath = "/Client.Wpf.Shell;component/Images/Common/fileC2.png" , Name = "Html", FileType = Core.Model.FileType.Html.ToString()
                },
            };
            ret.FirstOrDefault().Tag = "Left";
            ret.LastOrDefault().Tag = "Right";
            return ret;
        }
    }
    
}
