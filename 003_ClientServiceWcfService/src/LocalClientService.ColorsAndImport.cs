/*
 * Manages each user's custom colour sets and loads user settings into a local store through
 * STSHelper. Custom colours live in the "CustomThemeColor" table, where a key such as "user1_Dark"
 * (user name, an underscore, then theme name) maps to a dictionary from colour-set name to its
 * brush list. A theme's selectable colour lists live separately in "ThemeColors", keyed by user
 * name, so deleting a colour set touches both tables. Importing a .telbezo file parses its
 * comma-separated lines and hands them to SetCustomColors. The two database routines read the JSON
 * from GetConfigJson, fill UserConfiguration objects by reflection and save one per user.
 */
using Client.Common.Base;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Service.StaticService;
using Lib.Log;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Client.Common.ViewModel;

namespace Client.Service.WcfService
{
    public partial class LocalClientService : ViewModelBase
    {
        /// <summary>
        /// 通过数据库查看自定义颜色的具体内容
        /// </summary>
        /// <param name="dataBase"></param>
        /// <param name="userName"></param>
        /// <param name="themeName"></param>
        /// <param name="colorName"></param>
        /// <returns></returns>
        public List<BrushModel> GetCustomBrushesByNewDB(string dataBase,string userName, string themeName, string colorName)
        {
            // The predicate matches only the record stored under "userName_themeName" that also
            // holds the colour key, with a null colorName treated as "". So when a record comes
            // back, the indexer on the return line is guaranteed to find that key.
            var records = STSHelper.FindRecordByNewDB<string, Dictionary<string, List<BrushModel>>>(dataBase,"CustomThemeColor", (key, record) => record.Keys.Any(re=>re==(colorName??"")) && key == (userName + "_" + themeName));
            if (records == null)
            {
                records = STSHelper.FindRecordByNewDB<string, Dictionary<string, List<BrushModel>>>(dataBase, "CustomThemeColor", (key, record) => true);
                return null;
            }
            return records[ (colorName??"")];
        }

        /// <summary>
        /// 获取Name为UserName+ThemeName的所有颜色组合  
        /// Return NameList
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="themeName"></param>
        /// <returns></returns>
        public List<string> GetCustomColorNamesToString(string userName, string themeName)
        {
            //不能删掉
            var records = STSHelper.FindAllRecords<string, Dictionary<string, List<BrushModel>>>("CustomThemeColor", (key, record) =>true);
            
            // Only the composed key decides the match. The resulting records are flattened into
            // their colour-set names, so a record {"Blue":…, "Red":…} under "user1_Dark" yields
            // ["Blue","Red"].
            var userRecords = STSHelper.FindAllRecords<string, Dictionary<string, List<BrushModel>>>("CustomThemeColor", (key, record) => {
                string color = CacheService.Current.ColorName == null ? "" : CacheService.Current.ColorName;
                return key == (userName + "_" + themeName);
            });
            if (userRecords == null)
            {
                return null;
            }
            List<string> templist = (from i in STSHelper.FindAllRecords<string, Dictionary<string, List<BrushModel>>>("CustomThemeColor", (key, record) => true) from n in i.Keys select n).ToList();

            var result = from r in userRecords
                         from d in r.Keys
                         select d;
            return result.ToList();
        }

        /// <summary>
        /// Returns the dialog result (true when the user confirms, false or null otherwise)
        /// together with the chosen path, which stays empty if nothing was picked. The filter
        /// limits the list to .telbezo files.
        /// </summary>
        public (bool?, string) ShowOpenColorFileDirectory()
        {
            // Create OpenFileDialog
            OpenFileDialog dlg = new OpenFileDialog();

            // Set filter for file extension and default file extension
            dlg.Filter = "(ctc文件) | *.telbezo;";

            bool? result = dlg.ShowDialog();
            return (result, dlg.FileName);
        }

        /// <summary>
        /// 当前用户添加颜色文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool AddColorFileToCurrentUser(string fileName)
        {
            // Any failure here, including a malformed line, is logged and reported as false
            // instead of being thrown.
            try
            {
                // The file name without its extension becomes the colour-set name, so "Ocean.telbezo"
                // is stored as "Ocean".
                var colorName = Path.GetFileNameWithoutExtension(fileName);
                var colorRecordNames= GetCustomColorNamesToString(CacheService.Current.User.UserName.ToLower(), CacheService.Current.ThemeName);
                // A clash is resolved only once by appending "(1)". If "Ocean(1)" already exists
                // too, SetCustomColors replaces its brushes.
                if (colorRecordNames.Any(T=>T== colorName))
                {
                    colorName += "(1)";
                }
            // Each line must be "Name,Value". For example "Accent,#FF336699" gives Name "Accent"
            // and Value "#FF336699". A line without a comma throws IndexOutOfRangeException, which
            // the catch turns into false.
            var brushes = File.ReadLines(fileName).ToList().Select(T=> { BrushModel BrushModel = new BrushModel(); BrushModel.Name = T.Split(',')[0]; BrushModel.Value = T.Split(',')[1]; return BrushModel; }).ToList();
                SetCustomColors(CacheService.Current.User.UserName.ToLower(), CacheService.Current.ThemeName, colorName, brushes).Wait();
                return true;
            }
            catch (Exception ae)
            {
                Log.Error(ae.Message, ae);
                return false;
            }

        }

        public void ExportColorFile()
        {
            // The user chooses the file; passing false for append truncates it, so it ends up
            // holding a single line break.
            SaveFileDialog dlg = new SaveFileDialog { Filter = "(ctc文件) | *.telbezo;" };
            if (dlg.ShowDialog() != true)
            {
                return;
            }
            using (StreamWriter writer = new StreamWriter(dlg.FileName, false))
            {
                writer.Write("" + Environment.NewLine);

            }
        }

        /// <summary>
        /// Always returns true, whichever branch runs and whatever DeleteThemeColor reports.
        /// </summary>
        public bool DeleteColorBrushes(string userName, string themeName, string colorName)
        {
            var records = STSHelper.FindRecord<string, Dictionary<string, List<BrushModel>>>("CustomThemeColor", (key, record) => key == (userName + "_" + themeName));
            //判断当前主题里面的颜色
            if (records != null)
            {
                // An empty record falls through to full removal from the theme's colour list, just
                // like a missing record or a missing colour.
                if (records.Count == 0)
                {
                    var isSuccess = DeleteThemeColor(userName, colorName, true);
                }
                else if (records.Keys.Any(T => T == colorName))
                {
                    // The dictionary is rewritten under the same composed key after the removal.
                    // DeleteThemeColor is then called with true, so the entry is also removed
                    // from the theme's colour list.
                    records.Remove(colorName);
                    STSHelper.AddRow<string, Dictionary<string, List<BrushModel>>>("CustomThemeColor", new KeyValuePair<string, Dictionary<string, List<BrushModel>>>(userName + "_" + themeName, records));
                    var isSuccess = DeleteThemeColor(userName, colorName, true);
                }
                else
                {
                    var isSuccess = DeleteThemeColor(userName, colorName, true);
                }
            }
            else
            {
                var isSuccess = DeleteThemeColor(userName, colorName, true);
            }

            return true;
        }

        /// <summary>
        /// Persists the adjusted colour lists into "ThemeColors" under the user name, and returns
        /// false when HandleDelThemeColor found nothing to change.
        /// </summary>
        public bool DeleteThemeColor(string userName, string colorName, bool isdelete = true)
        {
            var results = HandleDelThemeColor(userName, colorName, isdelete);
            if (results != null)
            {
                STSHelper.AddRow<string, Dictionary<string, List<Client.MapModels.StyleToColor>>>("ThemeColors", new KeyValuePair<string, Dictionary<string, List<Client.MapModels.StyleToColor>>>(userName, results));
                return true;
            }
            return false;
        }

        Dictionary<string, List<Client.MapModels.StyleToColor>> HandleDelThemeColor(string userName, string colorName, bool isdelete = true)
        {
            // Both the current theme name and the theme colour list depend on the cached
            // DomainType, so the result is scoped to the active domain.
            var themeName = GetCurrentThemeName(userName, CacheService.Current.DomainType);
            var themeColorls = GetCurrentThemeColors(userName, CacheService.Current.DomainType.ToString()).Select(T => (Client.MapModels.ExtendStyleToColorMapper.MapVmodelToEntity(T))).ToList();

            // If no entry's StyleName equals the current theme, the method returns null and
            // nothing is saved.
            if (themeColorls.Any(T => T.StyleName == themeName))
            {
                var colors = themeColorls.First(T => T.StyleName == themeName).ColorNames;
                if (isdelete)
                {
                    if (colors.Any(T => T.Name == colorName))
                    {
                        // After removing the named colour, the first remaining colour, if any,
                        // is marked as checked.
                        colors.Remove(colors.First(T => T.Name == colorName));
                        // Marking the first remaining colour as checked keeps a selection when the
                        // removed colour was the checked one.
                        if (colors.Count > 0)
                            colors.First().IsChecked = true;
                        var resultTheme = new Dictionary<string, List<Client.MapModels.StyleToColor>>();
                        resultTheme.Add(CacheService.Current.DomainType, themeColorls);
                        return resultTheme;
                    }
                }
                else
                {
                    // In the non-deleting path the list is left intact and only the first colour's
                    // IsChecked is set.
                    colors.First().IsChecked = true;
                    var resultTheme = new Dictionary<string, List<Client.MapModels.StyleToColor>>();
                    resultTheme.Add(CacheService.Current.DomainType, themeColorls);
                    return resultTheme;
                }

            }
            return null;
        }

        /// <summary>
        /// Runs on the thread pool. It reads the record for "userName_themeName", replaces or adds
        /// the colour set, and writes the whole dictionary back.
        /// </summary>
        public Task<bool> SetCustomColors(string userName, string themeName, string colorName, List<BrushModel> brushes)
        {
            return Task.Run(() =>
            {

                Dictionary<string, List<BrushModel>> oldDictionaryBrushes = new Dictionary<string, List<BrushModel>>();
                var records = STSHelper.FindRecord<string, Dictionary<string, List<BrushModel>>>("CustomThemeColor", (key, record) => key == (userName + "_" + themeName));
                //判断当前主题里面的颜色
                if (records != null)
                {
                    if (records.Keys.Any(T => T == colorName))
                    {
                        // An existing name is overwritten, so importing the same name twice keeps
                        // only the newer brushes.
                        records[colorName] = brushes;
                    }
                    else
                    {
                        // A null colorName is stored under "", the same key the lookup methods use
                        // for null.
                        records.Add((colorName ?? ""), brushes);
                    }

                    oldDictionaryBrushes = records;
                }
                else
                {
                    // With no record yet, a fresh dictionary holding only this colour set becomes
                    // the stored value. For example, adding "Red" for "user1_Dark" saves {"Red":
                    // brushes}.
                    oldDictionaryBrushes.Add((colorName ?? ""), brushes);
                }

                STSHelper.AddRow<string, Dictionary<string, List<BrushModel>>>("CustomThemeColor", new KeyValuePair<string, Dictionary<string, List<BrushModel>>>(userName + "_" + themeName, oldDictionaryBrushes));
                return true;
            });
        }

        public List<(string, string)> GetColorBrushes(string themeName, string colorName)
        {
            // Builds a pack-style URI into the program's assembly, for example
            // "/Client.Wpf.Shell;component/006_Client/src/Controls/Themes/PallettedColors/Normal/Blue.xaml".
            string path = @"/Client.Wpf.Shell;component/006_Client/src/Controls/Themes/PallettedColors/" + themeName + @"/" + colorName + ".xaml";
            ResourceDictionary langRd = Application.LoadComponent(new Uri(path, UriKind.RelativeOrAbsolute)) as ResourceDictionary;
            // Every key must be a string and every value a SolidColorBrush. Other keys throw
            // InvalidCastException, and other values become null and throw on .Color.
            // Color.ToString() yields the "#AARRGGBB" form.
            var resCBrush = (from key in langRd.Keys.Cast<string>() select (key, (langRd[key] as SolidColorBrush).Color.ToString())).ToList();
            return resCBrush;
        }

        public bool GetIsAutoLogin(string userName)
        {
            var isautoLogin = GetAdditional(userName, "IsAutoLogin");
            // A missing or empty value means false. Any other text goes through bool.Parse, which
            // accepts only "true" or "false" (any case) and throws otherwise.
            return (string.IsNullOrEmpty(isautoLogin) ? false : (bool.Parse(isautoLogin)));
        }
        /// <summary>
        /// 初始化本地数据库
        /// </summary>
        public bool UpdateLocalDataBase()
        {
            // Only content is used here. A null content makes the method return false without
            // touching the store.
            var (content, fileName, fonts) = GetConfigJson();
            if (content != null)
            {
                dynamic jsonDic = JsonHelper.DeserializeJsonToObject<dynamic>(content);

                var crtDic = JsonToAnonymousObject.ToAnonymousDic(jsonDic);

                // The JSON is expected to hold a "content" array. Each element becomes one
                // dictionary describing one user's configuration.
                var userConfigs = crtDic["content"] as List<Dictionary<string, object>>;

                userConfigs.ForEach(T =>
                    {
                        UserConfiguration UserConfiguration = new UserConfiguration();
                        var properties = typeof(UserConfiguration).GetProperties().ToList().Select(T0 => T0.Name).ToList();
                        properties.ForEach(pName =>
                        {
                            try
                            {
                                // Every public property is set from the matching JSON value
                                // converted to the property's type. Keys missing from the JSON
                                // throw; they are logged and left at their defaults while the
                                // loop continues.
                                var prop = typeof(UserConfiguration).GetProperty(pName);
                                if (prop.PropertyType == typeof(List<string>))
                                    prop.SetValue(UserConfiguration, (T[pName] as List<Dictionary<string, object>>).SelectMany(T0 => T0.Values).Select(T1 => T1.ToString()).ToList());
                                else if (prop.PropertyType == typeof(Dictionary<string, List<string>>))
                                    prop.SetValue(UserConfiguration, (T[pName] as Dictionary<string, object>).ToDictionary(YK => YK.Key, YK => (YK.Value as List<Dictionary<string, object>>).SelectMany(yym => yym.Values).Select(yyr => yyr.ToString()).ToList()));
                                else
                                    prop.SetValue(UserConfiguration, prop.PropertyType.IsEnum ? Enum.Parse(prop.PropertyType, T[pName].ToString()) : Convert.ChangeType(T[pName].ToString(), prop.PropertyType));
                            }
                            catch (Exception a)
                            {
                                Log.Error("UserConfiguration Exception",a);
                            }
                        });

                        // Each configuration is saved under its own UserName, so duplicate user
                        // names in the JSON leave the last one stored.
                        SetUserConfiguration(UserConfiguration.UserName, UserConfiguration);
                    });

            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 初始化本地数据库
        /// </summary>
        public bool InitLocalDataBase()
        {
            bool flag = true;
            var (content, fileName, fonts) = GetConfigJson();

            Log.Info("InitLocalData 3");

            if (content != null)
            {
                dynamic jsonDic = JsonHelper.DeserializeJsonToObject<dynamic>(content);

                var crtDic = JsonToAnonymousObject.ToAnonymousDic(jsonDic);
                var userConfigs = crtDic["content"] as List<Dictionary<string, object>>;
                // The import runs only when the JSON version differs from the cached one. A
                // matching version writes nothing and still returns true.
                string version = GetJVersion(userConfigs);
                if (version != CacheService.Current.Version)
                {
                    // A version change also turns on the guide display.
                    CacheService.Current.IsShowGuide = true;
                    userConfigs.ForEach(T =>
                    {
                        UserConfiguration UserConfiguration = new UserConfiguration();
                        // HandleExtendInfo fills ExtendInfo from the raw dictionary. That property
                        // is excluded from the generic loop below so it is not overwritten.
                        var properties = HandleExtendInfo(T, UserConfiguration);
                        properties = typeof(UserConfiguration).GetProperties().ToList().Where(T1 => T1.Name != "ExtendInfo").Select(T0 => T0.Name).ToList();
                        
                        properties.ForEach(pName =>
                        {
                            try
                            {
                                // Conversion is chosen by property type: double via Double.Parse,
                                // bool via Convert.ToBoolean, enums via a case-sensitive
                                // Enum.Parse, two collection shapes below, and plain strings
                                // otherwise.
                                if (UserConfiguration.GetType().GetProperty(pName).PropertyType == typeof(Double))
                                {
                                    UserConfiguration.GetType().GetProperty(pName).SetValue(UserConfiguration, Double.Parse(T[pName].ToString()));
                                }
                                else if (UserConfiguration.GetType().GetProperty(pName).PropertyType == typeof(Boolean))
                                {
                                    UserConfiguration.GetType().GetProperty(pName).SetValue(UserConfiguration, Convert.ToBoolean(T[pName].ToString()));
                                }
                                else if (UserConfiguration.GetType().GetProperty(pName).PropertyType.BaseType == typeof(Enum))
                                {
                                    UserConfiguration.GetType().GetProperty(pName).SetValue(UserConfiguration, Enum.Parse(UserConfiguration.GetType().GetProperty(pName).PropertyType, T[pName].ToString()));
                                }
                                else if (UserConfiguration.GetType().GetProperty(pName).PropertyType == typeof(List<string>))
                                {
                                    // The JSON holds an array of objects, and all their values are
                                    // flattened in order. For example [{"a":"x"},{"a":"y"}]
                                    // becomes ["x","y"].
                                    List<Dictionary<string, object>> val = T[pName] as List<Dictionary<string, object>>;
                                    //T[pName] is List<Dictionary<string, object>>
                                    var vals = val.SelectMany(T0 => T0.Values).Select(T1 => T1.ToString()).ToList();
                                    UserConfiguration.GetType().GetProperty(pName).SetValue(UserConfiguration, vals);
                                }
                                else if (UserConfiguration.GetType().GetProperty(pName).PropertyType == typeof(Dictionary<string, List<string>>))
                                {
                                    //T[pName] is Dictionary<string, object>
                                    Dictionary<string, List<string>> val =(T[pName] as Dictionary<string, object>).Keys.Select(key=>new { Key= key,Value= (T[pName] as Dictionary<string, object>)[key] as List<Dictionary<string, object>>}).ToDictionary(YK=>YK.Key, YK => YK.Value.SelectMany(yym => yym.Values).Select(yyr=>yyr.ToString()).ToList());
                                    // Each key's array of objects is flattened the same way, so
                                    // {"k":[{"a":"x"}]} becomes {"k":["x"]}.
                                    UserConfiguration.GetType().GetProperty(pName).SetValue(UserConfiguration, val);
                                }
                                else
                                {
                                    UserConfiguration.GetType().GetProperty(pName).SetValue(UserConfiguration, T[pName].ToString());
                                }
                            }
                            catch (Exception a)
                            {
                                Log.Error("UserConfiguration Exception", a);
                                // Besides logging, each failing property shows its own message
                                // box, so several bad fields produce several dialogs during
                                // startup.
                                MessageBox.Show(a.Message);
                            }
                        });

                        // The configuration is saved before the flag, theme-colour and
                        // custom-colour tables are seeded, so it stays stored even if seeding
                        // fails.
                        SetUserConfiguration(UserConfiguration.UserName, UserConfiguration);
                        try
                        {
                            InitDBFlagInfos(UserConfiguration);

                            InitDBThemeColors(UserConfiguration);
                            if (fileName != null)
                            {
                                InitDBCustomThemeColor(fileName, UserConfiguration);
                            }
                        }
                        catch (Exception ai)
                        {
                            Log.Error(ai.Message, ai);
                            // On any seeding error all three tables are dropped as a whole, not
                            // just this user's rows, and the custom colour file is deleted when
                            // one was supplied.
                            STSHelper.DeleteTable("FlagInfos");

                            STSHelper.DeleteTable("ThemeColors");
                            STSHelper.DeleteTable("CustomThemeColor");
                            if (fileName != null)
                            {
                                File.Delete(fileName);
                            }
                        }

                    });

                }
            }
            else
            {
                // A missing configuration file still turns on the guide, but the method reports
                // false.
                Client.Service.StaticService.CacheService.Current.IsShowGuide = true;
                flag = false;
            }

            Log.Info("InitLocalData 4");
            return flag;
        }
    }
}
