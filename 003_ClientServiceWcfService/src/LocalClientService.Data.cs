/*
 * Persists per-user client data in STSHelper tables and keeps CacheService in step with it. The
 * configuration helpers seed flags, theme colours and custom brushes for a user, and they rebuild
 * the ExtendInfo JSON from the cached Version, ShowAdorner and TranslateMode. DicStrsTable and
 * AdditionalTable each hold one row per user: a dictionary in the first, a comma-joined key:value
 * string in the second, each read, changed and written back whole. Table_OpenTranslatedFiles
 * tracks translate and export runs: RecordLocalEvent opens an in-progress row, and
 * SuccessedLocalEvent or CancelOrFailedLocalEvent later retag the current user's newest such row
 * and broadcast the change through MessageBase.
 */
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Service.StaticService;
using Lib.Log;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Client.Service.WcfService
{
    public partial class LocalClientService : ViewModelBase
    {
        #region Handlers  
        /// <summary>
        /// Rewrites the row's ExtendInfo JSON into the configuration with Version replaced by the
        /// cached one. It returns null when the JSON parses to null and an empty list otherwise. A
        /// missing "ExtendInfo" key or a null value throws here, since nothing catches it.
        /// </summary>
        private static List<string> HandleExtendInfo(Dictionary<string, object> T, UserConfiguration UserConfiguration)
        { 
            // Deserialized as dynamic so the indexer below can set Version without a fixed type.
            dynamic ExtendInfo = JsonHelper.DeserializeJsonToObject<object>(T["ExtendInfo"].ToString()); 
            if (ExtendInfo == null) { return null; }
            ExtendInfo["Version"] = CacheService.Current.Version;
            string s = JsonHelper.SerializeObject(ExtendInfo);
            UserConfiguration.ExtendInfo = s;
            return new  List<string>();
        }

        /// <summary>
        /// Turns each language code in Flags into a FlagInfo with small, selected and normal image
        /// paths, marks the source and target languages, and saves the list for the user.
        /// </summary>
        private void InitDBFlagInfos(UserConfiguration UserConfiguration)
        {
            List<FlagInfo> FlagInfos = new List<FlagInfo>();
            FlagInfos = UserConfiguration.Flags.Select(flag => new FlagInfo()
            {
                ImageUrlSmall = flag.ToImagePath(ImagePathType.Small),
                ImageUrlChecked = flag.ToImagePath(ImagePathType.Selected),
                ImageUrl = flag.ToImagePath(ImagePathType.Normal),
                LangCode = flag
            }).ToList();

            // First throws InvalidOperationException when SoureLangCode is not among Flags. The
            // same holds for TargetLangCode below, so both codes must appear in Flags.
            FlagInfos.First(t => t.LangCode == UserConfiguration.SoureLangCode).IsSourceLang = true;

            FlagInfos.First(t => t.LangCode == UserConfiguration.TargetLangCode).IsTargetLang = true;

            // Wait blocks until the asynchronous save finishes, so the flags are stored before
            // this method returns.
            SaveUserFlagsByName(FlagInfos, UserConfiguration.UserName).Wait();
        }

        /// <summary>
        /// Builds a StyleToColor list for every theme, checks the configured theme and colour, and
        /// stores the list for the user and DomainType.
        /// </summary>
        private void InitDBThemeColors(UserConfiguration UserConfiguration)
        {
            List<StyleToColor> styles = new List<StyleToColor>();
            UserConfiguration.Themes.ForEach(theme =>
            {

                // Colors must have an entry for every theme in Themes, or the indexer throws
                // KeyNotFoundException.
                HandleThemeColor(theme, UserConfiguration.Colors[theme], styles);

            });
            // Both lookups use First, so ThemeName must be one of the built styles and ColorName
            // one of its colours, or InvalidOperationException is thrown.
            var tC = styles.First(style => style.StyleName == UserConfiguration.ThemeName);
            tC.IsChecked = true;
            var cN = tC.ColorNames.First(C => C.Name == UserConfiguration.ColorName);
            cN.IsChecked = true;
            SetThemeColors(UserConfiguration.UserName, UserConfiguration.DomainType, styles);
        }

        /// <summary>
        /// Copies custom brushes for every theme and colour pair from the database named oldDBName
        /// into the current user's settings.
        /// </summary>
        private void InitDBCustomThemeColor(string oldDBName, UserConfiguration UserConfiguration)
        {
            // Flattens Colors (theme to colour names) into pairs, e.g. {"Dark": ["Blue", "Red"]}
            // becomes (Dark, Blue) and (Dark, Red).
            var ThemeColors = UserConfiguration.Colors.SelectMany(them => them.Value, (Y, K) => new { Y.Key, Value = K })
                .Select(yk => new { ThemeName = yk.Key, ColorName = yk.Value }).ToList();
            ThemeColors.ForEach(yk =>
            {
                var colorBrushList = GetCustomBrushesByNewDB(oldDBName, UserConfiguration.UserName, yk.ThemeName, yk.ColorName);
                // Pairs with no stored brushes are skipped. Each save is awaited with Wait before
                // the next pair is handled.
                if (colorBrushList != null)
                {
                    SetCustomColors(UserConfiguration.UserName, yk.ThemeName, yk.ColorName, colorBrushList).Wait();
                }
            });
        } 

        /// <summary>
        /// 获取username 对应的jversion
        /// </summary>
        private string GetJVersion(List<Dictionary<string, object>> clist)
        {
            // Only the first row is read, and clist[0] is outside the try, so an empty list throws
            // ArgumentOutOfRangeException.
            if (clist[0]["ExtendInfo"] == null)
            {
                return null;
            }
            try
            {
                // A parse failure or a missing "Version" key lands in the catch, is logged, and
                // yields null.
                var extendInfo = JsonHelper.DeserializeJsonToObject<object>(clist[0]["ExtendInfo"].ToString());
                var obj = extendInfo.ToAnonymousDic();
                return obj["Version"].ToString();
            }
            catch (System.Exception e)
            {
                Log.Error(e.Message, e); 
                return null;
            }
        }
        #endregion

        #region Publics


        /// <summary>
        /// 用户配置
        /// </summary>
        /// <param name="useConfig"></param>
        /// <param name="TranslateMode"></param>
        public void SaveTranslateMode(UserConfigurationVModel useConfig, TranslateMode TranslateMode)
        {
            // Null is normalised to an empty string before deserializing.
            useConfig.ExtendInfo = useConfig.ExtendInfo ?? string.Empty;
            var extendInfo = JsonHelper.DeserializeAnonymousType(useConfig.ExtendInfo, GetUserExtendInfoDefine());
            var version = CacheService.Current.Version;
            var showAdorner = CacheService.Current.ShowAdorner;
            // The new ExtendInfo keeps only Version and ShowAdorner from the cache plus the given
            // mode, so any other field in the old JSON is dropped.
            var tupl = new
            {
                Version = version,
                ShowAdorner = showAdorner,
                TranslateMode = TranslateMode
            };
            var ExtendInfo = JsonHelper.SerializeObject(tupl);
            useConfig.ExtendInfo = ExtendInfo;
            var uConfig = UserConfigurationMapper.MapVmodelToEntity(useConfig);
            // The cache is updated only after SetUserConfiguration returns, so an exception while
            // saving leaves the cached mode unchanged.
            SetUserConfiguration(useConfig.UserName, uConfig);
            CacheService.Current.TranslateMode = TranslateMode;
        }
        /// <summary>
        /// 设置用户配置中的辅助信息：版本、ShowAdorner 和 翻译模式
        /// </summary>
        /// <param name="config">用户配置</param>
        /// <param name="isSave">是否保存</param>
        public void SaveExtend(UserConfiguration config, bool isSave = true)
        {
            var version = CacheService.Current.Version;
            var showAdorner = CacheService.Current.ShowAdorner;
            var TranslateMode = CacheService.Current.TranslateMode;

            var tupl = new
            {
                Version = version,
                ShowAdorner = showAdorner,
                TranslateMode = TranslateMode
            };
            var ExtendInfo = JsonHelper.SerializeObject(tupl);
            config.ExtendInfo = ExtendInfo;
            // With isSave false only config.ExtendInfo changes, and persisting is left to the
            // caller.
            if (isSave)
            {
                SetUserConfiguration(config.UserName, config);
            }
        }

        /// <summary>
        /// 保存联想词
        /// </summary>
        /// <param name="key">这个是指定数DicStrs文件数据库的Key</param>
        /// <param name="value">如果是DicStrs的话，这个就是对应值集合的分隔符 ; </param>
        public static void SetDicStrsTableData(string key, string value)
        {
            // Read-modify-write of the user's whole dictionary: one key is replaced or added, then
            // the row is stored again under the lower-cased user name.
            var allData = GetAllDicStrsTableData();
            allData[key] = value;
            STSHelper.SetRow("DicStrsTable", CacheService.Current.User.UserName.ToLower(), allData);
        }
        /// <summary>
        /// 获取联想词
        /// </summary>
        /// <param name="key"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        public static string GetDicStrsTableData(string key, string userName = null)
        {
            // A passed-in userName is used as given, but the lookup lower-cases both sides, so
            // matching ignores case.
            String uName = userName ?? CacheService.Current.User.UserName.ToLower();
            var result = STSHelper.FindRecord<string, Dictionary<string, string>>("DicStrsTable", (Y, K) => Y.ToLower() == uName.ToLower());
            // When the user has no row, an empty one is created so later reads find it, and null
            // is returned.
            if (result == null)
            {
                result = new Dictionary<string, string>();
                STSHelper.SetRow("DicStrsTable", uName, result);
                return null;
            }
            return result.ContainsKey(key) ? result[key] : null;
        }

        public static Dictionary<string, string> GetAllDicStrsTableData()
        {
            // Returns an empty dictionary, not null, when the current user has no row, so callers
            // can index it straight away.
            var result = STSHelper.FindRecord<string, Dictionary<string, string>>("DicStrsTable", (Y, K)
                => Y.ToLower() == CacheService.Current.User.UserName.ToLower());
            return result ?? new Dictionary<string, string>();
        }



        /// <summary>
        /// 获取软件附加信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetAdditional(string userName, string key = null)
        {
            // The stored value is a comma-joined list such as "a:1,b:2". With no key the raw
            // string is returned, so GetAdditional("u") gives "a:1,b:2" and GetAdditional("u",
            // "b") gives "2".
            if (userName == null) return null;
            var result = STSHelper.FindRecord<string, string>("AdditionalTable", (Y, K) => Y.ToLower() == userName.ToLower());
            if (!string.IsNullOrEmpty(result))
            {
                if (string.IsNullOrEmpty(key))
                {
                    return result;
                }
                var dic = result.Split(',');
                if (dic.Any())
                {
                    // Each entry is split on ':' and only the parts at index 0 and 1 are used. An
                    // entry without a colon throws IndexOutOfRangeException, and a repeated key
                    // makes ToDictionary throw ArgumentException.
                    var ad = dic.Select(X => new { key = X.Split(':')[0], value = X.Split(':')[1] }).ToDictionary(X => X.key, X => X.value);
                    if (ad.Keys.Any(T => T == key))
                    {
                        return ad[key];
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            // Reached when the user has no stored string, so null or empty comes back.
            return result;
        }

        /// <summary>
        /// 更新保存数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetAdditional(string key, string value)
        {
            // Silently does nothing when no user is logged in.
            if (CacheService.Current.User == null)
                return;
            // Passing null as the key makes GetAdditional return the whole raw string for parsing
            // here.
            var result = GetAdditional(CacheService.Current.User.UserName, null);
            var kv = key + ":" + value;
            var addDic = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(result))
            {
                var arrResult = result.Split(',');
                addDic = arrResult.Select(X => new { key = X.Split(':')[0], value = X.Split(':')[1] }).ToDictionary(X => X.key, X => X.value);
            }
            addDic[key] = value;
            // Rejoins every pair, e.g. "a:1,b:2" with key b and value 3 becomes "a:1,b:3".
            result = string.Join(",", addDic.Select(X => X.Key + ":" + X.Value));
            var additionalTemp = STSHelper.FindRecord<string, string>("AdditionalTable", (Y, K) => Y.ToLower() == CacheService.Current.User.UserName.ToLower());
            if (additionalTemp != null)
            {
                // Any existing row for the user is deleted before SetRow writes the new string
                // under the user name as cached.
                STSHelper.DeleteRows<string, string>("AdditionalTable", (x, y) => x.ToLower() == CacheService.Current.User.UserName.ToLower());
            }
            STSHelper.SetRow("AdditionalTable", CacheService.Current.User.UserName, result);
            addDic.Clear();
        }
        /// <summary>
        /// 清除 本地可疑 Opening的事件 
        /// <para></para>防止重复进入记录事件,不管新打开 或者 旧的项目 只要有OpenEvent就进行TransEvent
        /// </summary>
        /// <param name="filter">指定类型</param>
        public void DeleteTranslatingLocalEvent(string filter)
        {
            // Any filter other than Translate maps to Exporting.
            var tag = filter == Translate ? Translating : Exporting;
            var OpenEvents = FindDatas<long, LocalEventModel>(Table_OpenTranslatedFiles, (Y, K) => K.Tag == tag && K.UserName.ToLower() == CacheService.Current.User.UserName.ToLower());
            // ToList copies the matches first, so rows are deleted from a fixed list rather than
            // from the live query.
            OpenEvents.ToList().ForEach(data =>
            {
                DeleteData<long, LocalEventModel>(Table_OpenTranslatedFiles, data.Index);
            });
        }

        /// <summary>
        /// 记录操作取消(或者出错)的文件
        /// </summary>
        /// <param name="iscancelorfailed">Canceled||Failed </param>
        /// <param name="filter">Export||Translate</param>
        /// <param name="e"></param>
        public void CancelOrFailedLocalEvent(string iscancelorfailed, string filter, Exception e = null)
        {
            var tag = filter == Translate ? Translating : Exporting;
            var OpenEvents = FindDatas<long, LocalEventModel>(Table_OpenTranslatedFiles, (Y, K) => K.Tag == tag && K.UserName.ToLower() == CacheService.Current.User.UserName.ToLower());
            // Time holds "yyyy-MM-dd HH:mm:ss" strings, whose text order matches time order, so
            // the descending sort picks the newest in-progress row.
            var tObj = OpenEvents.OrderByDescending(T => T.Time).FirstOrDefault(); //上次
            var rowsCount = DataCount<long, LocalEventModel>(Table_OpenTranslatedFiles);
            // With no in-progress row, RecordLocalEvent creates one so the outcome is still
            // recorded. That call first deletes rows with the matching tag.
            var localEvent = tObj ?? RecordLocalEvent(filter); //不管什么情况都进行记录
            if (iscancelorfailed == Canceled)
            {
                localEvent.Tag = Canceled;
            }
            else
            {
                localEvent.Tag = Failed;
                // With an exception, ErrorInfo comes from IsServerException applied to the
                // exception's full type name. Without one it is just the Failed text.
                localEvent.ErrorInfo = (e == null ?  Failed : IsServerException(e.GetType().FullName, null));
            }
            localEvent.Time = GetNetDateTime();
            // The event goes back under its own Index, so a reused row keeps its key.
            AddData(Table_OpenTranslatedFiles, localEvent.Index, localEvent);
            // The first item of the tuple is null when a new event had to be created, which lets
            // listeners tell the two cases apart.
            var localEvents = (tObj, filter, localEvent.Index);
            MessageBase.NotifyObject(nameof(CancelOrFailedLocalEvent), localEvents);
        }

        public string IsServerException(string name, string info = null)
        {
            // Keeps the bare class name: "Ns.SomeError, Asm" becomes "SomeError".
            string className0 = name.Split(',')[0].Split('.').Last();
            name = className0;
            // The prefixed name is checked against the TranslateErrorCode member names. With a
            // match, JSON for an ErrorCodeModel is returned, otherwise the bare class name.
            if (!string.IsNullOrEmpty(name)) name = "StringError_" + name;
            if (typeof(Client.Base.Base.TranslateErrorCode).GetEnumNames().Contains(name))
            {
                string result = string.Empty;
                // info becomes an enum value only when it also names a TranslateErrorCode member.
                // Otherwise it is stored as the raw string, which may be null.
                if (info != null && typeof(Client.Base.Base.TranslateErrorCode).GetEnumNames().Contains(info))
                {
                    result = JsonHelper.SerializeObject(new Client.Base.Base.ErrorCodeModel { TranslateErrorCode = name.ToEnum<Client.Base.Base.TranslateErrorCode>(), Tag = name, Info = info.ToEnum<Client.Base.Base.TranslateErrorCode>().ToString() });
                }
                else
                {
                    result = JsonHelper.SerializeObject(new Client.Base.Base.ErrorCodeModel { TranslateErrorCode = name.ToEnum<Client.Base.Base.TranslateErrorCode>(), Tag = name, Info = info });
                }
                return result;
            }
            else
            {
                return className0;
            }
        }

        /// <summary>
        /// 记录 正在本地 Opening的事件
        /// </summary>
        /// <param name="filter">Export||Trans</param>
        /// <param name="srcFullPath">SrcPath</param>
        /// <returns></returns>
        public LocalEventModel RecordLocalEvent(string filter, string srcFullPath = null)
        {
            // Clears this user's in-progress rows for the same filter first, so at most one of
            // them exists at a time.
            DeleteTranslatingLocalEvent(filter); //防止重复进入记录事件
            // The code treats First as the highest Index and Last as the lowest. With no rows the
            // new Index is 1, otherwise the highest plus one.
            var oldData = FindDatasDesc<long, LocalEventModel, long>(Table_OpenTranslatedFiles, null, y => y.Index);
            long Index = 1;
            if (oldData != null && oldData.Any())
            {
                Index = oldData.First().Index + 1;
            }
            // With two or more rows, the first gap is reused. The second Range argument is a
            // count, so Indexes 5, 3, 1 give Range(1, 5) = 1..5, minus {5, 3, 1} leaves {2, 4},
            // and Index becomes 2.
            if (oldData != null && oldData.Any() && oldData.Count() > 1)
            {
                var range = Enumerable.Range((int)oldData.Last().Index, (int)oldData.First().Index).ToList();
                var oldIndexs = oldData.Select(x => (int)x.Index).ToList();
                var nImdexTuple = range.Except(oldIndexs).ToList();
                if (nImdexTuple.Any())
                {
                    Index = nImdexTuple.First();
                }
            }
            var rowsCount = DataCount<long, LocalEventModel>(Table_OpenTranslatedFiles);
            // The event is created as Translating. For Export the tag is switched to Exporting
            // below.
            var localEvent = new LocalEventModel
            {
                EventType = filter,
                Index = Index,
                Info = new { Source = srcFullPath, Target = "" }.SerializeObject(),
                Time = GetNetDateTime(),
                Tag = Translating,
                UserName = CacheService.Current.User.UserName,
            };

            if (filter == Export)
            {
                localEvent.Info = new { Source = srcFullPath, Target = "" }.SerializeObject();
                localEvent.Tag = Exporting;
            }
            AddData(Table_OpenTranslatedFiles, localEvent.Index, localEvent);
            rowsCount = DataCount<long, LocalEventModel>(Table_OpenTranslatedFiles);
            // The source path goes into the notification only for Export. Translate passes null.
            var tupl = (localEvent, filter == Export ? srcFullPath : null);
            MessageBase.NotifyObject(nameof(UpdateLocalEventsWhenOpStart), tupl);
            return localEvent;
        }

        /// <summary>
        /// 记录 操作成功的文件
        /// </summary>
        /// <param name="targetPath"></param>
        /// <param name="srcFullPath"></param>
        /// <param name="filter"></param>
        public void SuccessedLocalEvent(string targetPath, string srcFullPath, string filter)
        {
            // Finds this user's newest in-progress row for the filter. If none is found, a new one
            // is recorded with the source path.
            var tag = filter == Translate ? Translating : Exporting;
            var OpenEvents = FindDatas<long, LocalEventModel>(Table_OpenTranslatedFiles, (Y, K) => K.Tag == tag && K.UserName.ToLower() == CacheService.Current.User.UserName.ToLower());
            var tObj = OpenEvents.OrderByDescending(T => T.Time)
                .FirstOrDefault();
            MessageBase.Notify("SetTransStatus", "");
            var rowsCount = DataCount<long, LocalEventModel>(Table_OpenTranslatedFiles);
            var localEvent = tObj ?? RecordLocalEvent(filter, srcFullPath);
            if (filter == Translate)
            {
                localEvent.Info = new { Source = srcFullPath, Target = targetPath }.SerializeObject();
            }
            else
            {
                // For export, the Source already stored in Info is kept and only Target is set.
                var result = JsonHelper.DeserializeAnonymousType(localEvent.Info, new { Source = "", Target = "" });
                localEvent.Info = new { Source = result.Source, Target = targetPath }.SerializeObject();
            }
            localEvent.Tag = Successed;
            localEvent.Time = GetNetDateTime();
            // Written back under the event's own Index, then listeners receive the in-progress
            // tag, target path and Index.
            AddData(Table_OpenTranslatedFiles, localEvent.Index, localEvent);
            var tupl = (tag, targetPath, localEvent.Index);
            MessageBase.NotifyObject(nameof(UpdateLocalEventsWhenTranslateSuccessed), tupl);
            MessageBase.Notify("UpdateOpenPath", "");
        }

        /// <summary>
        /// 时间 yyyy-MM-dd HH:mm:ss
        /// </summary>
        /// <returns></returns>
        public string GetNetDateTime()
        {
            // Uses the local machine clock. The fixed-width format keeps text order in line with
            // time order.
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }


        /// <summary>
        /// 根据泛类型存储数据
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TRecord"></typeparam>
        /// <param name="TableName"></param>
        /// <param name="key"></param>
        /// <param name="record"></param>
        public void SetData<TKey, TRecord>(string TableName, TKey key, TRecord record)
        {
            // These generic helpers pass their arguments straight to STSHelper and return its
            // result unchanged, adding no checks or caching.
            STSHelper.SetRow(TableName, key, record);
        }

        /// <summary>
        /// Used both for new rows and for writing back retagged events under an existing Index.
        /// </summary>
        public void AddData<TKey, TRecord>(string TableName, TKey key, TRecord record)
        {
            STSHelper.AddRow(TableName, key, record);
        }

        public bool UpdateData<TKey, TRecord>(string tableName, TKey key, TRecord item)
        {
            return STSHelper.UpdateRow(tableName, key, item);
        }

        /// <summary>
        /// A null predicate is passed through to STSHelper as it is.
        /// </summary>
        public System.Collections.Generic.IEnumerable<TRecord> FindDatas<TKey, TRecord>(string tableName, Func<TKey, TRecord, bool> predicate = null)
        {
            var row = STSHelper.FindAllRecords(tableName, predicate);
            return row;
        }

        /// <summary>
        /// keySelector names the field that STSHelper orders by. RecordLocalEvent passes Index.
        /// </summary>
        public System.Collections.Generic.IEnumerable<TRecord> FindDatasDesc<TKey, TRecord, Order>(string tableName, Func<TKey, TRecord, bool> predicate = null, Func<TRecord, Order> keySelector = null)
        {
            var row = STSHelper.FindAllRecordsDesc(tableName, predicate, keySelector);
            return row;
        }

        /// <summary>
        /// Returns one matching record from STSHelper, or whatever STSHelper gives when nothing
        /// matches.
        /// </summary>
        public TRecord FindData<TKey, TRecord>(string tableName, Func<TKey, TRecord, bool> predicate = null)
        {
            var rows = STSHelper.FindRecord(tableName, predicate);
            return rows;
        }

        /// <summary>
        /// Counts rows in the table, limited to matches when a predicate is given.
        /// </summary>
        public long DataCount<TKey, TRecord>(string tableName, Func<TKey, TRecord, bool> predicate = null)
        {
            var rows = STSHelper.GetCount(tableName, predicate);
            return rows;
        }


        #endregion



    }
}
