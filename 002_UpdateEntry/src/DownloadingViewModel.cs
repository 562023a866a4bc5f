/*
 * Holds the display state of the download window: colors, icon, a content model and a progress
 * percentage, each raising RaisePropertyChanged with its own name when set. The constructor reads
 * color brushes from a shared Colors.xaml resource dictionary, first from the _Normal keys and
 * then, depending on UpdateType, from keys that end in a per-application name. The same name
 * selects the icon file. DownFiles reports progress on a timer and returns the path it was given;
 * UpdateEntry.UpdateAction calls it instead of ClientManager.DownloadAsync when a test download
 * path is configured.
 */
using System;
using System.Threading.Tasks;
using Update.Entry.Base;
using Update.Entry.Models;

namespace Update.Entry
{
    public class DownloadingViewModel : ModelBase
    {
        #region prop

        /// <summary>
        /// Set once by the constructor to an IdeaModel, TELBEZOModel, EsonConverterModel or
        /// SandGlassModel depending on Type; it stays null for any other Type.
        /// </summary>
        private object _ContentModel;
        public object ContentModel
        {
            get
            {
                return _ContentModel;
            }
            set
            {
                _ContentModel = value;
                RaisePropertyChanged("ContentModel");
            }
        }

        private double _DownLoadPercent;
        /// <summary>
        /// Written by the download progress callback in UpdateEntry.UpdateAction; DownFiles reports
        /// 10 through 100 in steps of 10. In that path the setter runs on a thread-pool thread, so
        /// the change notification is raised off the UI thread.
        /// </summary>
        public double DownLoadPercent
        {
            get { return _DownLoadPercent; }
            set
            {
                _DownLoadPercent = value;
                RaisePropertyChanged("DownLoadPercent");
            }
        }

        #endregion prop

        #region icon path

        private string _IconPath;
        public string IconPath
        {
            set
            {
                _IconPath = value;
                RaisePropertyChanged("IconPath");
            }
            get
            {
                return _IconPath;
            }
        }

        #endregion icon path

        #region main color

        private string _mainColor;

        /// <summary>
        /// 主色.格式：#ffffffff
        /// </summary>
        public string MainColor
        {
            get { return _mainColor; }
            set
            {
                _mainColor = value;
                RaisePropertyChanged("MainColor");
            }
        }

        #endregion main color

        #region back color

        private string _backColor;

        /// <summary>
        /// 背景色.格式：#ffffffff
        /// </summary>
        public string BackColor
        {
            get { return _backColor; }
            set
            {
                _backColor = value;
                RaisePropertyChanged("BackColor");
            }
        }

        #endregion back color

        #region UpdateEntryParas

        public UpdateEntryParas Paras { get; set; }

        #endregion UpdateEntryParas
        /// <summary>
        /// The name used for color keys and the icon is normally UpdateName, but for Type TELBEZO
        /// with UpdateName "TELBEZO" it becomes Tag, or empty if Tag is null. Colors start from the
        /// _Normal keys and are overwritten per Type; any other Type keeps them.
        /// </summary>
        public DownloadingViewModel(UpdateEntryParas UpdateEntryParas)
        {
            Paras = UpdateEntryParas;

            string UpdateName = UpdateEntryParas.UpdateName;
            // Color.ToString() on a WPF Color gives the #AARRGGBB text that MainColor and
            // BackColor hold. A missing key or a non-brush value makes the as-cast null, and
            // reading .Color then throws.
            var resourceDictionaryToMerged = System.Windows.Application.LoadComponent(new Uri("/Client.Wpf.Shell;component/Colors/Colors.xaml", UriKind.RelativeOrAbsolute)) as System.Windows.ResourceDictionary;

            //默认色
            MainColor = (resourceDictionaryToMerged["ESMainColor_Normal"] as System.Windows.Media.SolidColorBrush).Color.ToString();
            BackColor = (resourceDictionaryToMerged["ESWindowNormalBack_Normal"] as System.Windows.Media.SolidColorBrush).Color.ToString();

            switch (UpdateEntryParas.Type)
            {
                case UpdateType.TELBEZO:
                    #region TELBEZO

                    if (UpdateEntryParas.UpdateName == "TELBEZO")
                    {
                        UpdateName = UpdateEntryParas.Tag ?? "";
                    }

                    // ResourceDictionary's indexer returns null for an absent key, so a name
                    // without its own ESMainColor_ entry keeps the _Normal colors. Only the
                    // main-color key is checked before both keys are read.
                    if (resourceDictionaryToMerged["ESMainColor_" + UpdateName] != null)
                    {
                        MainColor = (resourceDictionaryToMerged["ESMainColor_" + UpdateName] as System.Windows.Media.SolidColorBrush).Color.ToString();
                        BackColor = (resourceDictionaryToMerged["ESWindowNormalBack_" + UpdateName] as System.Windows.Media.SolidColorBrush).Color.ToString();
                    }

                    // This tests the original UpdateName, not the Tag-substituted one. UpdateName
                    // "Idea" gets IdeaModel; anything else, including "TELBEZO", gets
                    // TELBEZOModel.
                    if (UpdateEntryParas.UpdateName == "Idea")
                        ContentModel = new IdeaModel();
                    else
                        ContentModel = new TELBEZOModel();

                    #endregion TELBEZO
                    break;
                case UpdateType.EsonConverter:
                    #region EsonConverter

                    // There is no presence check here: UpdateName must have both an ESMainColor_
                    // and an ESWindowNormalBack_ brush, or construction throws.
                    MainColor = (resourceDictionaryToMerged["ESMainColor_" + UpdateName] as System.Windows.Media.SolidColorBrush).Color.ToString();
                    BackColor = (resourceDictionaryToMerged["ESWindowNormalBack_" + UpdateName] as System.Windows.Media.SolidColorBrush).Color.ToString();

                    ContentModel = new EsonConverterModel();
                    #endregion EsonConverter
                    break;
                case UpdateType.SandGlass:
                    #region SandGlass

                    MainColor = (resourceDictionaryToMerged["ESMainColor_" + UpdateName] as System.Windows.Media.SolidColorBrush).Color.ToString();
                    BackColor = (resourceDictionaryToMerged["ESWindowNormalBack_" + UpdateName] as System.Windows.Media.SolidColorBrush).Color.ToString();

                    ContentModel = new SandGlassModel();
                    #endregion SandGlass
                    break;
                default:
                    break;
            }

            #region IconPath

            // This uses the possibly substituted name. For example, Type TELBEZO with UpdateName
            // "TELBEZO" and Tag "Foo" gives .../component/Icons/Foo.ico inside the Update.Entry
            // assembly.
            string IconPath = "pack://application:,,,/Update.Entry;component/Icons/" + UpdateName + ".ico";
            this.IconPath = IconPath;
            #endregion IconPath

        }

        #region Method

        /// <summary>
        /// Runs on a thread-pool thread and sleeps 500 ms ten times. After each sleep it calls
        /// percentAction with 10, 20, …, 100, so the whole run takes about five seconds. It then
        /// returns downPath unchanged. percentAction must not be null and is invoked on that worker
        /// thread.
        /// </summary>
        public async Task<string> DownFiles(Action<double> percentAction,string downPath)
        {
            return await Task.Run(() =>
            {
                for (int count = 0; count < 10; count++)
                {
                    System.Threading.Thread.Sleep(500);
                    percentAction.Invoke((count + 1) * 10);
                }
                return downPath;
            });
        }

        #endregion Method

    }
}
