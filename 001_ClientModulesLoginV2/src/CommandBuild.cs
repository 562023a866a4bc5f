/*
 * Builds the commands behind the login module's context menus, binds them to menu items and
 * carries out what each one does. The constructor creates every RelayCommand up front and, when a
 * menu tree is passed, reads the user's stored configuration to set the initial check marks.
 * SetMenuCommand later walks the menu tags and attaches each item's command by reflection. Most
 * handlers read or write the per-user configuration and local key-value settings through
 * LocalClientService, refresh check marks through GetTopMenuItem and GetSecondMenuItem, and tell
 * other views what changed with named MessageBase notifications. File translation starts from a
 * WinForms open-file dialog and leads to one StartTranslate or to a batch, while the static tx
 * helper gathers files from a folder-aware dialog on a background task.
 */
using Client.Common;
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.Controls.Controls;
using Client.EntityModels;
using Client.EntityModels.Login;
using Client.EntityModels.Menu;
using Client.MapModels;
using Client.Modules.LoginV2.Behaviors;
using Client.Modules.LoginV2.ViewModels;
using Client.Modules.LoginV2.Views;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Core.ClientService.Client;
using Core.ClientService.DataContract;
using Core.ClientService.Model;
using Core.Model;
using Lib.Log;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Client.Modules.Components;
using Client.Modules.Components.LocalHelper;
using Client.Modules.Components.Models;
using System.Reflection;
using System.Windows;
using WinForms = System.Windows.Forms;
using FileInfo = System.IO.FileInfo;
using LocalHelper = Client.Modules.Components.LocalHelper.LocalHelper;
using LocalHelper2 = Client.Modules.LoginV2.Behaviors.LocalHelper;
using TranslateMode = Client.Service.StaticService.TranslateMode;


namespace Client.Modules.LoginV2
{
    /// <summary>
    /// Holds one RelayCommand per menu action plus the helpers that keep the menu's check marks in
    /// step with stored settings; one instance is tied to one menu tree and one view model.
    /// </summary>
    public class CommandBuild
    {
        /// <summary>
        /// Gives access to the stored user configuration, the local key-value settings table and
        /// the helpers that open addresses, files and folders.
        /// </summary>
        private LocalClientService LocalClientService = new LocalClientService();
        /// <summary>
        /// Menu tree whose items are checked and unchecked by the handlers; it stays null when the
        /// constructor receives null, and the menu-updating handlers then have no tree to work on.
        /// </summary>
        private ObservableCollection<MenuInfoVModel> Menus { get; set; }
        /// <summary>
        /// Configuration read once at construction; the handlers below load a fresh configuration
        /// each time rather than reading this property.
        /// </summary>
        private UserConfigurationVModel UserConfig { get; set; }
        /// <summary>
        /// The commands are created whether or not a menu tree is given, so the menu-independent
        /// ones still work; modelBase is captured by the logout, UI-language and exit commands for
        /// busy checks and server requests.
        /// </summary>
        public CommandBuild(ObservableCollection<MenuInfoVModel> _Menus, ViewModelBase modelBase)
        {
            // Menu initialisation is skipped when no tree is supplied.
            if (_Menus != null)
            {
                // Must be assigned before InitContextMenusValue runs, because UpdateSCAndSTMenu
                // reads this property and not the method's parameter.
                Menus = _Menus;
                UserConfig = InitContextMenusValue(Menus);
            }

            // Opens the term address; the callback shows the chat-address error message, so it
            // runs when the address cannot be handled.
            termCommand = new RelayCommand((obj) =>
            {
                LocalClientService.HandleTermAddress(() =>
                {
                    RequestViewHelper.Info(LangHelper.Language.StringError_ChatAddressError);
                });
            });
            smalltoolCommand = new RelayCommand((obj) =>
            {
                LocalHelper.ShowFileAnalysisView();
            });
            converterCommand = new RelayCommand((obj) =>
            {
                LocalHelper.ShowConverterView();
            });

            // Same pattern as termCommand, for the alignment tool address, reusing the same error
            // message.
            aligntoolCommand = new RelayCommand((obj) =>
            {
                LocalClientService.HandleAlignToolAddress(() =>
                {
                    RequestViewHelper.Info(LangHelper.Language.StringError_ChatAddressError);
                });
            });

            // These three commands are mutually exclusive menu choices: screen word off together
            // with selection translation, screen word on, or selection translation on.
            offscandstCommand = new RelayCommand((obj) =>
            {
                UpdateSCAndSTMenu(AddtionalTranslateType.OffScreenWordAndSeletionTranslate);
            });
            openscCommand = new RelayCommand((obj) =>
            {
                UpdateSCAndSTMenu(AddtionalTranslateType.OpenScreenWord);
            });
            openstCommand = new RelayCommand((obj) =>
            {
                UpdateSCAndSTMenu(AddtionalTranslateType.OpenSelectionTranslate);
            });
            // Acts only while the main view is the current view process; a visible but minimised
            // window is restored first, since Activate alone leaves it minimised.
            showloginCommand = new RelayCommand((obj) =>
            {
                {
                    if (CacheService.Current.ViewProcess == CurrentViewProcess.ShowMainView)
                    {
                        if (Application.Current.MainWindow.IsVisible && Application.Current.MainWindow.WindowState == WindowState.Minimized)
                        {
                            Application.Current.MainWindow.WindowState = WindowState.Normal;
                        }
                        Application.Current.MainWindow.Activate();
                    }
                }
            });
            // Acts only in the floating-result process: a hidden window is made visible, a
            // minimised one restored, and in both cases it is then activated.
            showfloatCommand = new RelayCommand((obj) =>
            {
                {
                    if (CacheService.Current.ViewProcess == CurrentViewProcess.FloatingResultWindow)
                    {
                        if (!Application.Current.MainWindow.IsVisible)
                        {
                            Application.Current.MainWindow.Visibility = Visibility.Visible;
                        }
                        else if (Application.Current.MainWindow.WindowState == WindowState.Minimized)
                        {
                            Application.Current.MainWindow.WindowState = WindowState.Normal;
                        }
                        Application.Current.MainWindow.Activate();
                    }
                }
            });
            uisetCommand = new RelayCommand((obj) =>
            {
                LocalHelper.ShowLocalSet(LocalHelper.LocalSetType.UI);
            });
            basicsetCommand = new RelayCommand((obj) =>
            {
                LocalHelper.ShowLocalSet(LocalHelper.LocalSetType.Basic);
            });
            translatesetCommand = new RelayCommand((obj) =>
            {
                // The translate settings view is opened by whoever listens for this notification,
                // not here.
                MessageBase.Notify("ShowTranslateSet");
            });
            // Async lambda so the file dialog flow can be awaited; the RelayCommand itself does
            // not wait for it.
            filestranslateCommand = new RelayCommand((async (obj) =>
            {
                var value = LocalClientService.GetDicStrsTableData("FileTranslateMode");
                var fileTranslateMode = value.ToEnum<LocalHelper.FileTranslateMode>();
                fileTranslateMode = LocalHelper.FileTranslateMode.Normal;
                switch (fileTranslateMode)
                {
                    // Normal mode uses the WinForms dialog below; while a translation is running
                    // it only shows the "translating" message, so two translations never start
                    // from here at once.
                    case LocalHelper.FileTranslateMode.Normal:
                        {
                            if (CacheService.Current.IsTranslating)
                            {
                                RequestViewHelper.Info(LangHelper.Language.StringMsg_Translating);
                            }
                            else
                            {
                                await SelctionFileTranslateAction();
                            }
                            break;
                        }
                    // The other mode hands the work to the memories-and-files view, opened on its
                    // file-translate tab.
                    case LocalHelper.FileTranslateMode.WinForm:
                        {
                            MessageBase.NotifyObject("ShowMemoriesAndFiles", ShowMainType.FileTranslate);
                            break;
                        }
                }
            }));

            chatCommand = new RelayCommand((obj) =>
            {
                LocalClientService.HandleChatAddress(() =>
                {
                    RequestViewHelper.Info(LangHelper.Language.StringError_ChatAddressError);
                });
            });
            // The three mode commands share HandleTranslateMode, which ignores a request for the
            // mode already in use.
            exactmodeCommand = new RelayCommand((obj) =>
            {
                HandleTranslateMode(TranslateMode.Exact);
            });
            normalmodeCommand = new RelayCommand((obj) =>
            {
                HandleTranslateMode(TranslateMode.Normal);
            });
            ocrmodeCommand = new RelayCommand((obj) =>
            {
                HandleTranslateMode(TranslateMode.OCR);
            });

            // Off-version builds limited to word translation get their own about view; every other
            // build gets the shared About view.
            aboutCommand = new RelayCommand((obj) =>
            {
                if (CacheService.Current.IsOffVersion && CacheService.Current.OffType == OffType.WordTranslate)
                {
                    LocalHelper2.ShowOffWHAbout();
                    return;
                }
                LocalHelper2.ShowView(ViewType.About);
            }
            );
            contactCommand = new RelayCommand((obj) =>
            {
                LocalHelper2.ShowView(ViewType.Contact);
            }
            );
            logoutCommand = new RelayCommand((async (obj) =>
            {
                await HandleLogOut(modelBase);
            }));
            // UI language tags are culture names; HandleUILang sends only the part before the
            // hyphen to the server, e.g. "ko-KR" becomes "ko".
            zhCNCommand = new RelayCommand(async (obj) =>
            {
                await HandleUILang(modelBase, "zh-CN");
            });
            enUSCommand = new RelayCommand(async (obj) =>
            {
                await HandleUILang(modelBase, "en-US");
            });
            koKRCommand = new RelayCommand(async (obj) =>
            {
                await HandleUILang(modelBase, "ko-KR");
            });
            thTHCommand = new RelayCommand(async (obj) =>
            {
                await HandleUILang(modelBase, "th-TH");
            });
            // The language setting view reports its result through the callback, which is
            // forwarded to listeners as SetLangComplete.
            langsettingCommand = new RelayCommand((obj) =>
            {
                LocalHelper2.ShowView(ViewType.LangSetting, ret =>
                {
                    MessageBase.NotifyObject("SetLangComplete", ret);
                });
            });

            mymemoryCommand = new RelayCommand((obj) =>
            {
                MessageBase.NotifyObject("ShowMemoriesAndFiles", ShowMainType.Memory);
            });
            historyfileCommand = new RelayCommand((obj) =>
            {
                MessageBase.NotifyObject("ShowMemoriesAndFiles", ShowMainType.File);
            });
            setCommand = new RelayCommand((obj) =>
            {
                MessageBase.Notify("ShowSettingCommand");
            });
            changepwCommand = new RelayCommand((obj) =>
            {
                MessageBase.Notify("ShowModifyPassCommand");
            });
            checkupdateCommand = new RelayCommand((obj) =>
            {
                MessageBase.Notify("ChcekUpdate");
            });
            // With the text translation window already open, the command flips its view model's
            // IsActive and leaves IsSetSourceLastCaret true instead of opening a second window;
            // Single needs exactly one such window.
            texttranslateCommand = new RelayCommand((obj) =>
            {
                if (System.Windows.Application.Current.Windows.Cast<Window>().Any(X => X is TextTranslateView))
                {
                    Window window = System.Windows.Application.Current.Windows.Cast<Window>().Single(X => X is TextTranslateView);
                    if (window.DataContext is TextTranslateViewViewModel model)
                    {
                        model.IsActive = !model.IsActive;
                        model.IsSetSourceLastCaret = !model.IsSetSourceLastCaret;
                        model.IsSetSourceLastCaret = true;
                    }
                }
                else
                {
                    ShowTextTranslateView();
                }
            });
            hideCommand = new RelayCommand((obj) =>
            {
                Log.Info("hideCommand->ShowOrHideFloatWindow");
                MessageBase.NotifyObject("ShowOrHideFloatWindow", false);
            });
            // Each double-language command maps to one DoubleLangEnum value;
            // beforedl/beforeparagraph and afterdl/afterparagraph pairs store the same value.
            closedlCommand = new RelayCommand((obj) =>
            {
                HandleDoubleLang(DoubleLangEnum.CloseDoubleLang, "closedl");
            });
            beforedlCommand = new RelayCommand((obj) =>
            {
                HandleDoubleLang(DoubleLangEnum.BeforeParagraph, "beforedl");
            });
            afterdlCommand = new RelayCommand((obj) =>
            {
                HandleDoubleLang(DoubleLangEnum.AfterParagraph, "afterdl");
            });

            beforesentenceCommand = new RelayCommand((obj) =>
            {
                HandleDoubleLang(DoubleLangEnum.BeforeSentence, "beforesentence");
            });
            aftersentenceCommand = new RelayCommand((obj) =>
            {
                HandleDoubleLang(DoubleLangEnum.AfterSentence, "aftersentence");
            });
            beforeparagraphCommand = new RelayCommand((obj) =>
            {
                HandleDoubleLang(DoubleLangEnum.BeforeParagraph, "beforeparagraph");
            });
            afterparagraphCommand = new RelayCommand((obj) =>
            {
                HandleDoubleLang(DoubleLangEnum.AfterParagraph, "afterparagraph");
            });


            beforepageCommand = new RelayCommand((obj) =>
            {
                HandleDoubleLang(DoubleLangEnum.BeforePage, "beforepage");
            });
            afterpageCommand = new RelayCommand((obj) =>
            {
                HandleDoubleLang(DoubleLangEnum.AfterPage, "afterpage");
            });

            // The output folder is created if missing so that opening it cannot fail on a
            // nonexistent path.
            opentranslatedirCommand = new RelayCommand((obj) =>
            {
                var outFile = LocalClientService.GetDicStrsTableData("TranslatePath");
                if (!Directory.Exists(outFile))
                {
                    Directory.CreateDirectory(outFile);
                }
                // The last translated file, if it still exists on disk, is opened in preference to
                // the folder.
                if (!string.IsNullOrEmpty(CacheService.Current.TransFileName) && File.Exists(CacheService.Current.TransFileName))
                {
                    Log.Info("OpenTransletedFile->" + CacheService.Current.TransFileName);

                    LocalClientService.OpenTransletedFile(CacheService.Current.TransFileName, true);
                    return;
                }

                Log.Info("OpenTransletedFile->" + outFile);
                LocalClientService.OpenDirectoy(outFile);

            });
            exitCommand = new RelayCommand((obj) =>
            {
                HandleExit(modelBase);
            });


        }

        /// <summary>
        /// Lets the user pick one or more files and routes them to single or batch translation;
        /// nothing happens when the dialog is cancelled or returns no names.
        /// </summary>
        private async Task SelctionFileTranslateAction()
        {
            var alltranslatemodel = new List<TranslateModel>();
            string sourcecode = string.Empty;
            string targetcode = string.Empty;
            using (WinForms.OpenFileDialog openFileDialog = new WinForms.OpenFileDialog())
            {
                openFileDialog.Multiselect = true;
                // A WinForms filter is alternating label and pattern parts joined by '|'; the
                // seven placeholders are filled with localised labels, giving seven entries, the
                // first covering every supported type.
                var filterall = "{0}" +
                                "|*.doc;*.docx;*.xls;*.xlsx;*.ppt;*.pptx;*.bmp;*.jpeg;*.jpg;*.gif;*.jfif;*.jp2;*.png;*.tif;*.tiff;*.txt;*.odt;*.pdf;" +
                                "|{1}" +
                                "|*.doc;*.docx" +
                                "|{2}" +
                                "|*.xls;*.xlsx" +
                                "|{3}" +
                                "|*.ppt;*.pptx" +
                                "|{4}" +
                                "|*.bmp;*.jpeg;*.jpg;*.gif;*.jfif;*.jp2;*.png;*.tif;*.tiff" +
                                "|{5}" +
                                "|*.txt;*.odt" +
                                "|{6}" +
                                "|*.pdf;";
                // Starts in the folder kept by OpenFileDialogEx, falling back to the desktop when
                // it is null.
                openFileDialog.InitialDirectory = OpenFileDialogEx.InitialDirectory ?? Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                openFileDialog.Filter = string.Format(filterall,
                    LangHelper.Language.StringView_AllSupportedFilesOrdirectories,
                    LangHelper.Language.StringView_WordFilesOrDirectories,
                    LangHelper.Language.StringView_ExcelFilesOrDirectories,
                    LangHelper.Language.StringView_PPtFilesOrDirectories,
                    LangHelper.Language.StringView_ImageFilesOrDirectories,
                    LangHelper.Language.StringView_TextFilesOrDirectories,
                    LangHelper.Language.StringView_PdfFilesOrDirectories);

                List<string> selectedFiles = new List<string>();

                WinForms.DialogResult dialogResult = openFileDialog.ShowDialog();
                if (dialogResult == WinForms.DialogResult.OK)
                {
                    // The chosen folder is recorded from the first selected file, and the
                    // lock-status listeners are told the selection window is no longer shown.
                    if (openFileDialog.FileNames.Any())
                    {
                        openFileDialog.InitialDirectory = Path.GetDirectoryName(openFileDialog.FileNames.First());
                        selectedFiles = openFileDialog.FileNames.ToList();
                    }
                    CacheService.Current.IsSinmpleWindowsSelectFilesWindowShow = false;
                    MessageBase.Notify("UpdateLockStatus");
                }
                if (selectedFiles != null && selectedFiles.Any())
                {
                    // Source and target languages come from the current user's stored
                    // configuration; off-version builds always target English.
                    var UserConfig = LocalClientService.GetUserConfiguration((Y, K) => Y == CacheService.Current.User.UserName.ToLower());
                    sourcecode = UserConfig.SoureLangCode;
                    targetcode = CacheService.Current.IsOffVersion ? LanguageType.English.ToString() : UserConfig.TargetLangCode;
                    // Exactly one file goes to single translation, which ToSingleTranslate relies
                    // on by calling Single.
                    if (selectedFiles.Count == 1)
                    {
                        //single translate
                        if (CacheService.Current.IsOffVersion)
                        {
                            // Off-version builds ask for a secret first; it is stored in the cache
                            // before translation starts, so the translation only runs from inside
                            // that callback.
                            LocalHelper2.ShowSecretSingle(str =>
                            {
                                CacheService.Current.MISecret = str;
                                ToSingleTranslate(selectedFiles, sourcecode, targetcode);
                            });
                        }
                        else
                        {
                            ToSingleTranslate(selectedFiles, sourcecode, targetcode);
                        }
                    }
                    else
                    {
                        //batch translate
                        //if off version,than secretview,otherwise batchview
                        if (CacheService.Current.IsOffVersion)
                        {
                            //secretviewmulti
                            LocalHelper2.ShowSecretMulti(selectedFiles, () =>
                            {
                            });
                        }
                        else
                        {
                            //batchview
                            MessageBase.NotifyObject("StartBatchTranslate"
                                , (selectedFiles.ToArray(), sourcecode.ToEnum<LanguageType>(), targetcode.ToEnum<LanguageType>()));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the single file, the configured output folder and both languages as one
        /// StartTranslate tuple; selectedFiles must hold exactly one entry or Single throws.
        /// </summary>
        private static void ToSingleTranslate(List<string> selectedFiles, string sourcecode, string targetcode)
        {
            var outFile = LocalClientService.GetDicStrsTableData("TranslatePath");
            MessageBase.NotifyObject("StartTranslate", (selectedFiles.Single(), outFile, sourcecode.ToEnum<LanguageType>(), targetcode.ToEnum<LanguageType>()));
        }

        /// <summary>
        /// Maps a double-language setting name to a layout name, e.g. "AfterSentence" gives
        /// "CrossSentenceAndDestinationFirst"; any unknown value, including null, gives "None".
        /// </summary>
        public string DoubleLangStringConverter(string localdl)
        {
            {
                switch (localdl)
                {
                    case "CloseDoubleLang":
                        return "None";
                    case "BeforeParagraph":
                        return "CrossParagraphAndSourceFirst";
                    case "AfterParagraph":
                        return "CrossParagraphAndDestinationFirst";
                    case "BeforeSentence":
                        return "CrossSentenceAndSourceFirst";
                    case "AfterSentence":
                        return "CrossSentenceAndDestinationFirst";
                    case "BeforePage":
                        return "CrossPageAndSourceFirst";
                    case "AfterPage":
                        return "CrossPageAndDestinationFirst";
                    default:
                        return "None";
                }
            }
        }
        /// <summary>
        /// Case-insensitive: "OCR" is lowered to "ocr" and returns "OCRMode"; an unknown mode gives
        /// "None", and a null argument throws on ToLower.
        /// </summary>
        public string TranslateModeStringConverter(string localdl)
        {
            switch (localdl.ToLower())
            {
                case "normal":
                    return "NormalMode";
                case "exact":
                    return "ExactMode";
                case "ocr":
                    return "OCRMode";
                default:
                    return "None";
            }
        }
        /// <summary>
        /// Attaches commands to menu items on a thread-pool task; the returned task completes once
        /// every tag has been processed.
        /// </summary>
        public Task SetMenuCommand(ObservableCollection<MenuInfoVModel> _Menus)
        {
            var t = Task.Run(() =>
            {
                // The menu view models are mapped to entities and turned into tag strings, one per
                // top-level entry.
                var MenuStrs = LocalClientService.MenusModels2Strings(_Menus.ToList().Select(T => MenuInfoMapper.MapVmodelToEntity(T)).ToList());

                MenuStrs.ToList().ForEach(str =>
                {
                    // A string with no comma is a top-level tag; otherwise its first part is
                    // skipped and each remaining part is looked up among second-level items, e.g.
                    // "a,b,c" wires b and c.
                    if (str.Split(',').Count() == 1)
                    {
                        MenuInfoVModel menuInfo = GetTopMenuItem(_Menus, str);
                        if (menuInfo != null)
                        {
                            // A tag with no matching property gets a null command, leaving the
                            // item without an action.
                            menuInfo.ActionCommand = GetCommand(str);
                        }
                    }
                    else
                    {
                        str.Split(',').Skip(1).ToList().ForEach(str0 =>
                        {
                            MenuInfoVModel menuInfo = GetSecondMenuItem(_Menus, str0);
                            if (menuInfo != null)
                            {
                                menuInfo.ActionCommand = GetCommand(str0);
                            }
                        });
                    }
                });
            });
            return t;
        }

        /// <summary>
        /// While a translation runs the user must confirm; declining does nothing, and accepting or
        /// having no translation sends DisposeNotify, whose listeners do the shutdown.
        /// </summary>
        private void HandleExit(ViewModelBase modelBase)
        {
            if (modelBase.IsTranslating)
            {
                RequestViewHelper.Confirm(LangHelper.Language.StringMsg_ConfirmExitTELBEZOWhenTranslating, () =>
                {
                    MessageBase.Notify("DisposeNotify");
                    return;
                }, () =>
                {
                    return;
                });
            }
            else
            {
                MessageBase.Notify("DisposeNotify");
                return;
            }
        }
        /// <summary>
        /// Saves the layout choice into the user configuration and the cache, broadcasts the
        /// updated configuration, refreshes the menu check marks and reports whether bilingual
        /// output is on.
        /// </summary>
        private void HandleDoubleLang(DoubleLangEnum DoubleLangEnum, string tag)
        {
            var UserConfig = LocalClientService.GetUserConfiguration((Y, K) => Y.ToLower() == CacheService.Current.User.UserName.ToLower());
            UserConfig.DoubleLang = DoubleLangEnum;
            CacheService.Current.DoubleLangEnum = DoubleLangEnum;

            MessageBase.NotifyObject("UpdateUserConfigrations", UserConfig);

            LocalClientService.UpdateMenuDoubleLang(UserConfig, str => GetTopMenuItem(Menus, str), str => GetSecondMenuItem(Menus, str));
            // Only CloseDoubleLang turns bilingual output off; every other value reports true.
            var res = DoubleLangEnum == DoubleLangEnum.CloseDoubleLang ? false : true;
            MessageBase.NotifyObject("UpdateIsDoubleLang", res);


        }
        /// <summary>
        /// Order matters: the configuration is persisted and the menus relabelled before the server
        /// is told, and UpdateMainTranslateModeLang is sent only after the server request
        /// completes.
        /// </summary>
        private async Task HandleUILang(ViewModelBase modelBase, string tag)
        {
            Lib.Log.Log.Info("HandleUILang 1 ->" + tag);
            var UserConfig = LocalClientService.GetUserConfiguration((Y, K) => Y.ToLower() == CacheService.Current.User.UserName.ToLower());

            UserConfig.UILang = tag;

            // Stored under the lower-cased user name, the same key form the lookups use.
            LocalClientService.SetUserConfiguration(CacheService.Current.User.UserName.ToLower(), UserConfigurationMapper.MapVmodelToEntity(UserConfig));

            LocalClientService.UpdateMenuUILang(tag, str => GetTopMenuItem(Menus, str), str => GetSecondMenuItem(Menus, str));

            MessageBase.NotifyObject("UpdateLangMenus", tag);

            // The server gets the language part of the tag, e.g. "en-US" gives "en"; the empty
            // callback means no extra work on completion.
            await modelBase.ExecuteRequestAsync(ClientManager.Proxy.SetLanguageAsync(tag.Split('-')[0]), "SetLanguageAsync", () =>
             {
             });


            MessageBase.Notify("UpdateMainTranslateModeLang");
            Lib.Log.Log.Info("HandleUILang 2->" + tag);




        }
        /// <summary>
        /// Logs out on the server and then asks for a restart; during a translation both steps run
        /// only after the user confirms, and declining leaves the session untouched.
        /// </summary>
        private async Task HandleLogOut(ViewModelBase modelBase)
        {
            if (modelBase.IsTranslating)
            {
                RequestViewHelper.Confirm(LangHelper.Language.StringMsg_ConfirmExitTELBEZOWhenTranslating, async () =>
                {

                    await modelBase.ExecuteRequestAsync(ClientManager.Proxy.LogoutAsync(), "LogoutAsync");
                    MessageBase.Notify("HandleRestart");
                }, () =>
                 {
                     return;
                 });
            }
            else
            {
                await modelBase.ExecuteRequestAsync(ClientManager.Proxy.LogoutAsync(), "LogoutAsync");
                MessageBase.Notify("HandleRestart");
            }

        }
        /// <summary>
        /// Choosing the mode already cached is a no-op; otherwise the mode is saved into the user
        /// configuration and the menu check marks are refreshed.
        /// </summary>
        private void HandleTranslateMode(TranslateMode TranslateMode)
        {
            if (TranslateMode == CacheService.Current.TranslateMode)
            {
                return;
            }
            var UserConfig = LocalClientService.GetUserConfiguration((Y, K) => Y.ToLower() == CacheService.Current.User.UserName.ToLower());
            LocalClientService.SaveTranslateMode(UserConfig, TranslateMode);

            LocalClientService.UpdateMenuTranslateMode(UserConfig, str => GetTopMenuItem(Menus, str), str => GetSecondMenuItem(Menus, str));
        }
        /// <summary>
        /// Searches only second-level items, skipping top-level entries with null or empty Items,
        /// and returns the first whose Tag text equals key, or null when none does.
        /// </summary>
        public MenuInfoVModel GetSecondMenuItem(ObservableCollection<MenuInfoVModel> _Menus, string key) => _Menus.Where(X => X.Items != null && X.Items.Count != 0)
                .SelectMany(X => X.Items)
                .Where(T => T.Tag.ToString() == key).ToList().FirstOrDefault();
        /// <summary>
        /// Searches only the top level, returning the first item whose Tag text equals key, or
        /// null.
        /// </summary>
        public MenuInfoVModel GetTopMenuItem(ObservableCollection<MenuInfoVModel> _Menus, string key) => _Menus.Where(T => T.Tag.ToString() == key).ToList().FirstOrDefault();
        /// <summary>
        /// Sets every check mark from stored settings in the order translate mode, UI language,
        /// double language, then screen word and selection translation, and finally asks listeners
        /// to initialise item search; returns the configuration it read.
        /// </summary>
        public UserConfigurationVModel InitContextMenusValue(ObservableCollection<MenuInfoVModel> Menus)
        {
            var username = CacheService.Current.User.UserName.ToLower();
            var UserConfig = LocalClientService.GetUserConfiguration((Y, K) => Y.ToLower() == username);

            LocalClientService.UpdateMenuTranslateMode(UserConfig, str => GetTopMenuItem(Menus, str), str => GetSecondMenuItem(Menus, str));
            LocalClientService.UpdateMenuUILang(UserConfig.UILang, str => GetTopMenuItem(Menus, str), str => GetSecondMenuItem(Menus, str));
            LocalClientService.UpdateMenuDoubleLang(UserConfig, str => GetTopMenuItem(Menus, str), str => GetSecondMenuItem(Menus, str));
            UpdateSCAndSTMenu();
            MessageBase.Notify("InitItemsSearch");

            return UserConfig;
        }

        /// <summary>
        /// With None, check marks are derived from stored settings; with any other value that value
        /// is stored and the marks set to match. Tags are searched in top-level and second-level
        /// items together.
        /// </summary>
        private void UpdateSCAndSTMenu(AddtionalTranslateType addtionalTranslateType = AddtionalTranslateType.None)
        {
            var allMenus = Menus.Concat(Menus.SelectMany(X => X.Items)).ToList();
            if (addtionalTranslateType == AddtionalTranslateType.None)
            {
                var isOpenSC = LocalClientService.GetDicStrsTableData("EnabledScreenWord");
                var isOpenST = LocalClientService.GetDicStrsTableData("EnabledDragGetWord");
                // Marks are set only when all four tags exist in the menu; a menu lacking any of
                // them is left untouched.
                var stcategory = new List<string>() { "scandst", "offscandst", "opensc", "openst" };
                if (stcategory.All(x => allMenus.Select(X => X.Tag.ToString()).Contains(x)))
                {
                    var scandst = allMenus.Single(X => X.Tag.ToString() == "scandst");
                    var offscandst = allMenus.Single(X => X.Tag.ToString() == "offscandst");
                    var opensc = allMenus.Single(X => X.Tag.ToString() == "opensc");
                    var openst = allMenus.Single(X => X.Tag.ToString() == "openst");
                    // Missing settings are written with defaults: screen word on, selection
                    // translation off.
                    if (string.IsNullOrEmpty(isOpenSC))
                    {
                        LocalClientService.SetDicStrsTableData("EnabledScreenWord", "true");
                    }
                    if (string.IsNullOrEmpty(isOpenST))
                    {
                        LocalClientService.SetDicStrsTableData("EnabledDragGetWord", "false");
                    }
                    // Worked case: empty screen-word setting and "false" for selection gives
                    // enableSC true and enableST false, so opensc is checked and openst unchecked.
                    bool enableSC = string.IsNullOrEmpty(isOpenSC)? true: bool.Parse(isOpenSC);
                    bool enableST = false;
                    if (!string.IsNullOrEmpty(isOpenST))
                    {
                       enableST = bool.Parse(isOpenST);
                    }
                   
                    // With both features off only the "off" item is checked; otherwise the two
                    // feature items reflect their settings and the "off" item keeps its current
                    // mark.
                    if (!enableSC && !enableST)
                    {
                        offscandst.IsChecked = true;
                    }
                    else
                    {
                        opensc.IsChecked = enableSC;
                        openst.IsChecked = enableST;

                    }
                }

            }
            else
            {

                // Single throws if any of these tags is missing or appears more than once.
                var offscandst = allMenus.Single(X => X.Tag.ToString() == "offscandst");
                var opensc = allMenus.Single(X => X.Tag.ToString() == "opensc");
                var openst = allMenus.Single(X => X.Tag.ToString() == "openst");
                switch (addtionalTranslateType)
                {
                    // Each choice writes both settings so exactly one of the three items ends up
                    // checked.
                    case AddtionalTranslateType.OffScreenWordAndSeletionTranslate:
                        LocalClientService.SetDicStrsTableData("EnabledScreenWord", "false");
                        LocalClientService.SetDicStrsTableData("EnabledDragGetWord", "false");

                        offscandst.IsChecked = true;
                        opensc.IsChecked = openst.IsChecked = false;
                        break;
                    case AddtionalTranslateType.OpenScreenWord:
                        LocalClientService.SetDicStrsTableData("EnabledScreenWord", "true");
                        LocalClientService.SetDicStrsTableData("EnabledDragGetWord", "false");
                        opensc.IsChecked = true; offscandst.IsChecked = openst.IsChecked = false;
                        break;
                    case AddtionalTranslateType.OpenSelectionTranslate:
                        LocalClientService.SetDicStrsTableData("EnabledScreenWord", "false");
                        LocalClientService.SetDicStrsTableData("EnabledDragGetWord", "true");
                        openst.IsChecked = true; offscandst.IsChecked = opensc.IsChecked = false;
                        break;
                }
                // Sent only after an explicit choice, not during initial loading.
                MessageBase.Notify(MessageConst.AddtionalTranslateTypeMenuUpdate);
            }
        }
        #region command
        public RelayCommand chatCommand { get; set; }
        public RelayCommand ocrmodeCommand { get; set; }
        public RelayCommand exactmodeCommand { get; set; }
        public RelayCommand normalmodeCommand { get; set; }

        public RelayCommand aboutCommand { get; set; }
        public RelayCommand contactCommand { get; set; }
        public RelayCommand logoutCommand { get; set; }
        public RelayCommand zhCNCommand { get; set; }
        public RelayCommand enUSCommand { get; set; }
        public RelayCommand koKRCommand { get; set; }
        public RelayCommand thTHCommand { get; set; }
        public RelayCommand langsettingCommand { get; set; }
        public RelayCommand mymemoryCommand { get; set; }
        public RelayCommand historyfileCommand { get; set; }
        public RelayCommand sysCommand { get; set; }
        public RelayCommand setCommand { get; set; }
        public RelayCommand changepwCommand { get; set; }
        public RelayCommand hideCommand { get; set; }
        public RelayCommand closedlCommand { get; set; }
        public RelayCommand beforedlCommand { get; set; }
        public RelayCommand afterdlCommand { get; set; }
        public RelayCommand exitCommand { get; set; }
        public RelayCommand beforesentenceCommand { get; set; }
        public RelayCommand aftersentenceCommand { get; set; }
        public RelayCommand beforeparagraphCommand { get; set; }
        public RelayCommand afterparagraphCommand { get; set; }
        public RelayCommand beforepageCommand { get; set; }
        public RelayCommand afterpageCommand { get; set; }
        public RelayCommand checkupdateCommand { get; set; }
        public RelayCommand texttranslateCommand { get; set; }
        public RelayCommand opentranslatedirCommand { get; set; }
        public RelayCommand filestranslateCommand { get; set; }
        public RelayCommand translatesetCommand { get; set; }
        public RelayCommand basicsetCommand { get; set; }
        public RelayCommand uisetCommand { get; set; }

        public RelayCommand showloginCommand { get; set; }
        public RelayCommand showfloatCommand { get; set; }
        public RelayCommand scandstCommand { get; set; }
        public RelayCommand offscandstCommand { get; set; }
        public RelayCommand openscCommand { get; set; }
        public RelayCommand openstCommand { get; set; }
        public RelayCommand aligntoolCommand { get; set; }
        public RelayCommand smalltoolCommand { get; set; }
        public RelayCommand converterCommand { get; set; }
        public RelayCommand termCommand { get; set; }




        #endregion
        /// <summary>
        /// Finds the public property named after the tag, e.g. "zh-CN" becomes "zhCNCommand";
        /// returns null when no such property exists, when it holds no RelayCommand, or when
        /// reflection throws, the last case being logged.
        /// </summary>
        private RelayCommand GetCommand(string commandName)
        {
            try
            {
                string str = commandName.Replace("-", "") + "Command";

                if (this.GetType().GetProperty(str) == null)
                {
                    return null;
                }
                var command = (this.GetType().GetProperty(str).GetValue(this)) as RelayCommand;

                return command;
            }
            catch (Exception ex)
            {
                Lib.Log.Log.Error(ex.Message, ex);
            }
            return null;
        }
        /// <summary>
        /// Opens at most one text translation window; if one is already open this returns without
        /// doing anything.
        /// </summary>
        public void ShowTextTranslateView()
        {
            if (System.Windows.Application.Current.Windows.Cast<Window>().Any(X => X is TextTranslateView))
            {
                return;
            }
            // Invoke runs synchronously on the UI thread, so the window is shown before this
            // method returns even when called from another thread.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                Window window = new TextTranslateView()
                {
                    DataContext = new TextTranslateViewViewModel(),
                    WindowStartupLocation = WindowStartupLocation.CenterScreen
                };
                TextTranslateViewViewModel model = window.DataContext as TextTranslateViewViewModel;
                // The view model's load work runs before the window is shown.
                model.LoadedAction();
                EventHandler closedHandler = null;
                // On close the DataContext is cleared and the handler removes itself, so neither
                // the window nor the view model stays referenced through this handler.
                closedHandler = (sender, e) =>
                {
                    window.DataContext = null;
                    window.Closed -= closedHandler;
                };
                window.Closed += closedHandler;
                window.Show();
            });
        }

        /// <summary>
        /// On a background task, turns the dialog's selection into the list of files to translate:
        /// selected files with an accepted extension, plus every file under selected folders that
        /// passes validation, without duplicates and cut to the batch limit.
        /// </summary>
        internal static Task<List<string>> tx(OpenFileDialogEx o)
        {
            List<string> ret = null;
            // The batch limit comes from the BatchMaxCount app setting and int.Parse throws if it
            // is missing or not a number; off-version builds have no limit.
            var maxbatchcount = int.Parse(ConfigurationManager.AppSettings["BatchMaxCount"]);
            if (CacheService.Current.IsOffVersion)
            {
                maxbatchcount = int.MaxValue;
            }
            var getallfilesteak = Task.Run(new Func<List<string>>(() =>
          {
              // Filters are compared with FileInfo.Extension, which includes the leading dot, so
              // entries must have the same form to match.
              string[] Filters = LocalHelper.TranslateFileFormats.Split(',');
              Log.Info("GetAllFiles->Filters:" + Filters);
              Log.Info("GetAllFiles->o.SelectPath:" + o.SelectPath);
              // Dialog names are relative to SelectPath and are joined into full paths.
              var selects = o.FileNames.Select(X => Path.Combine(o.SelectPath, X)).ToList();
              Log.Info("GetAllFiles->selects:" + string.Join(",,,", selects));
              var files = selects.Where(X => File.Exists(@X)).ToArray();
              Log.Info("GetAllFiles->files:" + string.Join(",,,", files));
              var directories = selects.Where(X => Directory.Exists(@X)).ToArray()
                                          .Select(X => new { Path = X, BrotherFiles = Filters.SelectMany(filte => Directory.GetFiles(X, "*" + filte, SearchOption.AllDirectories)).ToList() }).ToList();

              // A path that FileInfo rejects becomes null here, so it can be detected below.
              var fileArray = selects.Select(str =>
              {
                  try
                  {
                      return new FileInfo(str);
                  }
                  catch (Exception ex)
                  {
                      Lib.Log.Log.Error("GetAllFiles->" + ex.Message, ex);
                      return null;
                  }
              }).ToList();
              if (fileArray != null && fileArray.Any())
              {
                  Log.Info("GetAllFiles->fileArray:" + fileArray.Count);
              }
              else
              {
                  Log.Info("GetAllFiles->fileArray: NULL!");
              }
              // If any selected path could not be turned into a FileInfo, the user is told the
              // selection contains bad files and the task returns null instead of a list.
              if (fileArray.Count != fileArray.Where(x => x != null).Count())
              {
                  RequestViewHelper.Info(LangHelper.Language.StringCode_ContainsBadFiles);
                  return null;
              }
              // Selected folders are searched recursively and only files passing
              // ValidateFileForTranslate are kept; e.g. with a limit of 50 and 80 distinct
              // matching files, only the first 50 are returned.
              ret = fileArray.Where(x => Filters.ToList().Any(f => f.ToLower() == x.Extension.ToLower())).Select(t => t.FullName)
                  .Concat(fileArray.Where(@file => Directory.Exists(@file.FullName)).ToList().SelectMany<FileInfo, string>(@file =>
                  {
                      try
                      {
                          return Directory.GetFiles(@file.FullName, "*.*", SearchOption.AllDirectories).Where(X => FileValidate.ValidateFileForTranslate(X)).Select(X => X);
                      }
                      catch (Exception ex)
                      {
                          throw ex;
                      }


                  })).Where(X => X != null).Distinct().Take(maxbatchcount).ToList();

              Log.Info("GetAllFiles->ret:" + string.Join(",,,", ret));
              return ret;
          }));
            return getallfilesteak;
        }


    }
}
