/*
 * Persists per-user client settings as STSHelper rows, each addressed by a table name and a key,
 * and mirrors successful writes into CacheService.Current. The key is usually the lowercased
 * current user name, and sometimes a fixed key such as AllFlags, DefaultFlags, AllPalettes or
 * CommonUser. Most public methods wrap a single store call in Task.Run, while composite ones block
 * on other methods' .Result inside that task. Language flags flow from the LanguageType enum into
 * the AllFlags row, then through the cache into per-user rows and the language menu. Themes live
 * both in a shared AllPalettes list and in per-user ExtendInfo records that map a domain name to
 * its palette list, created on first read.
 */
namespace Client.Service.WcfService
{
    using Client.Basic.Basic;
    using Client.Common.ViewModel;
    using Client.EntityModels.Login;
    using Client.EntityModels.Menu;
    using Client.MapModels;
    using Client.Service.StaticService;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;

    public partial class LocalClientService : ViewModelBase
    {
        /// <summary>
        /// Writes the list under the lowercased current user name and replaces the cached Flags
        /// only when the write reports success, so a failed save leaves the cache untouched.
        /// </summary>
        public Task<bool> SaveUserFlags(List<FlagInfo> flags)
        {
            return Task.Run<bool>(() =>
            {
                var bl = Common.Base.STSHelper.SetRow("FlagInfos", CacheService.Current.User.UserName.ToLower(), flags);
                if (bl)
                {
                    CacheService.Current.Flags = flags.Select(T => FlagInfoMapper.MapEntityToVModel(T)).ToList();
                }
                return bl;
            });
        }

        public Task<List<FlagInfo>> GetUserLanguages()
        {
            return Task.Run<List<FlagInfo>>(() =>
            {
                // The predicate matches only on the row key, so the lowercased current user name
                // selects this user's row.
                var rets = Common.Base.STSHelper.FindRecord<string, List<FlagInfo>>("FlagInfos",
                    (Y, K) => CacheService.Current.User.UserName.ToLower() == Y);
                // With no stored row, the default flags (via GetDefaultFlags) are saved through
                // SaveUserFlags and the lookup is repeated; if that save reports failure, null is
                // returned.
                if (rets == null)
                {
                    if (SaveUserFlags(GetDefaultFlags().Result).Result)
                    {
                        rets = Common.Base.STSHelper.FindRecord<string, List<FlagInfo>>("FlagInfos", (Y, K) => CacheService.Current.User.UserName.ToLower() == Y);
                    }
                }
                return rets;
            });
        }

        /// <summary>
        /// Unlike SaveUserFlags, the key is used exactly as passed, so GetUserLanguages finds
        /// this row only when the caller supplies the lowercased name; the cache is still replaced
        /// on success even if userName is not the logged-in user.
        /// </summary>
        public Task<bool> SaveUserFlagsByName(List<FlagInfo> flags, string userName)
        {
            return Task.Run<bool>(() =>
            {
                var bl = Common.Base.STSHelper.SetRow("FlagInfos", userName, flags);
                if (bl)
                {
                    CacheService.Current.Flags = flags.Select(T => FlagInfoMapper.MapEntityToVModel(T)).ToList();
                }
                return bl;
            });
        }

        public Task<bool> SetDefaultFlags()
        {
            return Task.Run<bool>(() =>
            {
                // Needs at least two cached flags, because indexes 0 and 1 are read next. For
                // example, with 30 flags in AllFlags, the first 12 are stored, the first becomes
                // the source language, the second the target, and all 12 are marked selected.
                var flags = GetAllFlags().Take(12).ToList();
                flags[0].IsSourceLang = true;
                flags[1].IsTargetLang = true;
                flags.ForEach(flag =>
                {
                    flag.IsSelected = true;
                });
                // Stores under the fixed DefaultFlags key and does not touch CacheService.
                return Common.Base.STSHelper.SetRow("FlagInfos", "DefaultFlags", flags);
            });
        }

        public Task<List<FlagInfo>> GetDefaultFlags()
        {
            return Task.Run<List<FlagInfo>>(() =>
            {
                // The DefaultFlags row that SetDefaultFlags wrote.
                var flag = Common.Base.STSHelper.FindRecord<string, List<FlagInfo>>("FlagInfos", (Y, K) => "DefaultFlags" == Y);
                return flag;
            });
        }

        public Task<bool> SetAllFlags()
        {
            return Task.Run<bool>(() =>
            {
                // Builds one FlagInfo per language, the lower-case LanguageType names (the others
                // are aliases), using that name as LangCode and deriving the small, selected and
                // normal image paths from it, so the order follows the enum declaration.
                var flags = Enum.GetNames(typeof(Core.Model.LanguageType)).Where(flag => flag == flag.ToLower()).Select(flag =>
                {
                    return new FlagInfo()
                    {
                        ImageUrlSmall = flag.ToImagePath(Common.Base.ImagePathType.Small),
                        ImageUrlChecked = flag.ToImagePath(Common.Base.ImagePathType.Selected),
                        ImageUrl = flag.ToImagePath(Common.Base.ImagePathType.Normal),
                        LangCode = flag,
                    };
                }).ToList();
                // Only writes the AllFlags row; the cache is refreshed by HandleSetAllFlags after
                // it reads the row back.
                var ret = Common.Base.STSHelper.SetRow("FlagInfos", "AllFlags", flags);
                return ret;
            });
        }

        public List<FlagInfo> GetAllFlags()
        {
            // Synchronous, and reads only the cache, so AllFlags must have been filled first, as
            // HandleSetAllFlags does.
            var ret = CacheService.Current.AllFlags.Select(X => FlagInfoMapper.MapVmodelToEntity(X)).ToList();
            return ret;
        }

        private List<FlagInfo> HandleSetAllFlags(List<FlagInfo> rets, bool forceSave = false)
        {
            // Regenerates the AllFlags row from the enum when the loaded list is null or empty, or
            // when forceSave is set, then reads the row back before caching it.
            if ((rets == null || rets.Count == 0) || forceSave)
            {
                if (SetAllFlags().Result)
                {
                    rets = Common.Base.STSHelper.FindRecord<string, List<FlagInfo>>("FlagInfos", (Y, K) => "AllFlags" == Y);
                }
            }
            if (rets != null)
            {
                CacheService.Current.AllFlags = rets.Select(T => FlagInfoMapper.MapEntityToVModel(T)).ToList();
            }
            return rets;
        }

        public Task<bool> AddFileLibAsync( FileInfoVModel fileLib)
        {
            return Task.Run<bool>(() =>
            {
                // Each user gets a separate table named from the lowercased user name, and every
                // call uses a fresh Guid key, so adding the same file twice creates two rows.
                return Common.Base.STSHelper.SetRow("FileLibs_" + CacheService.Current.User.UserName.ToLower(), Guid.NewGuid(), fileLib);
            });
        }

        public Task<UserInfo> GetRemenberedUserInfo(string userName)
        {
            return Task.Run<UserInfo>(() =>
            {
                // The key must equal userName exactly, with no lowercasing, and the record must
                // have IsRememberPw set; the null check below returns the same value either way.
                var info = Common.Base.CloneExtessions.Clone(Common.Base.STSHelper.FindRecord<string, UserInfo>("UserInfo", (y, k) => y == userName && k.IsRememberPw));

                if (info != null)
                {
                    return info;
                }
                return null;
            });
        }

        public Task<UserConfig> GetIsRemenbered()
        {
            return Task.Run<UserConfig>(() =>
            {
                // The key is ignored: the first UserConfig with IsRemembered set is returned,
                // whichever user it belongs to.
                var info = Common.Base.CloneExtessions.Clone(Common.Base.STSHelper.FindRecord<string, UserConfig>("UserConfigs", (y, k) => k.IsRemembered));
                if (info != null)
                {
                    return info;
                }
                return null;
            });
        }

        public Task<bool> UpdateUserInfo(UserInfo info)
        {
            return Task.Run<bool>(() =>
            {
                // Overwrites the whole UserInfo row of the current user.
                return Common.Base.STSHelper.SetRow("UserInfo", CacheService.Current.User.UserName.ToLower(), info);
            });
        }

        public Task<bool> UpdateUserPalette(PaletteModel Palette)
        {
            return Task.Run<bool>(() =>
            {
                // The new theme name is first written into every shared palette's CurrentName;
                // SetAllPalettes is started without waiting, so its outcome does not affect the
                // returned value.
                var palettes = GetAllPalettes().Result;
                //修改默认主题其他当前主题都要修改
                palettes.ForEach(T => { T.CurrentName = Palette.Name; });
                SetAllPalettes(palettes);
                Palette.CurrentName = Palette.Name;
                // CurrentName is set equal to Name, matching the rule GetUserDomainPlatte uses to
                // pick the active palette.
                var bl = Common.Base.STSHelper.SetRow("UserPalettes", CacheService.Current.User.UserName.ToLower(), Palette);
                if (bl)
                {
                    CacheService.Current.Palette = Palette;
                }
                return bl;
            });
        }

        public Task<bool> UpdateAppointUserPalette(PaletteModel Palette, string userName)
        {
            return Task.Run<bool>(() =>
            {
                // Same flow as UpdateAppointUserPalette's sibling above, but the stored palette's
                // own CurrentName is left as given and the row key is userName as passed.
                var palettes = GetAllPalettes().Result;
                //修改默认主题其他当前主题都要修改
                palettes.ForEach(T => { T.CurrentName = Palette.Name; });
                SetAllPalettes(palettes);
                var bl = Common.Base.STSHelper.SetRow("UserPalettes", userName, Palette);
                if (bl)
                {
                    // The session palette is replaced on success even when userName differs from
                    // the logged-in user.
                    CacheService.Current.Palette = Palette;
                }
                return bl;
            });
        }

        public Task<bool> UpdateAppointUserDomainVersions(string userName, ExtendInfo ExtendInfo)
        {
            return Task.Run<bool>(() =>
            {
                // Both this method and UpdateAppointUserDomainThemes replace the entire ExtendInfo
                // row, so callers must pass the full record, versions and themes together.
                var bl = Common.Base.STSHelper.SetRow("ExtendInfos", userName, ExtendInfo);
                return bl;
            });
        }

        public Task<bool> UpdateAppointUserDomainThemes(string userName, ExtendInfo ExtendInfo)
        {
            return Task.Run<bool>(() =>
            {
                var bl = Common.Base.STSHelper.SetRow("ExtendInfos", userName, ExtendInfo);
                return bl;
            });
        }

        public Task<ExtendInfo> GetAppointUserExtendInfos(string userName)
        {
            return Task.Run<ExtendInfo>(() =>
            {
                var info = Common.Base.STSHelper.FindRecord<string, ExtendInfo>("ExtendInfos", (y, k) => y == userName);
                return info;
            });
        }

        public Task<PaletteModel> GetUserDomainPlatte(string userName, Core.Model.DomainType dtype)
        {
            return Task.Run<PaletteModel>(() =>
            {
                // Three outcomes: no record creates one, a record without this domain gains a new
                // list, and an existing domain returns its active palette.
                var info = Common.Base.STSHelper.FindRecord<string, ExtendInfo>("ExtendInfos", (y, k) => y == userName);
                if (info == null)
                {
                    var exinfo = new ExtendInfo();
                    // The dictionary must exist before GetNewPaletteList adds to it.
                    exinfo.DVersionToThemes = new Dictionary<string, List<PaletteModel>>();
                    var newret = GetNewPaletteList(dtype, exinfo);
                    var bl = UpdateAppointUserDomainThemes(userName, exinfo).Result;
                    if (bl)
                    {
                        return newret[0];
                    }
                }
                else
                {
                    var dic = info.DVersionToThemes;
                    if (dic.Keys.Any(n => n.Equals(dtype.ToString())))
                    {
                        // Picks the palette whose CurrentName equals its Name; if none matches,
                        // null is returned rather than the fallback below.
                        var themes = dic[dtype.ToString()].FirstOrDefault(T => T.CurrentName == T.Name);
                        return themes;
                    }
                    else
                    {
                        // Adds the new domain list to the loaded record and saves the whole record
                        // back; newret[0] is simply the first theme file found.
                        var newret = GetNewPaletteList(dtype, info);
                        var bl = UpdateAppointUserDomainThemes(userName, info).Result;
                        if (bl)
                        {
                            return newret[0];
                        }
                    }
                }
                // Reached only when a save reports failure; an empty PaletteModel is returned
                // instead of null.
                return new PaletteModel();
            });
        }

        private static List<PaletteModel> GetNewPaletteList(Core.Model.DomainType dtype, ExtendInfo newExtendInfo)
        {
            List<PaletteModel> List = new List<PaletteModel>();
            string currentName = "Normal";
            // currentName is passed by ref, so GetXamls may replace the "Normal" starting value,
            // and every palette built below records that same current name.
            var XamlNames = Basic.Basic.PaletteHelper.GetXamls(ref currentName);
            foreach (var xamlName in XamlNames)
            {
                PaletteModel model = new PaletteModel();
                model.Name = xamlName;
                model.CurrentName = currentName;
                model.Path = "/Client.Wpf.Shell;component/006_Client/src/Controls/Themes/PallettedColors/" + currentName + "/" + xamlName + ".xaml";
                // Loads each palette dictionary through WPF pack-URI resolution and keeps the
                // ESMainColor entry's text as the palette's core colour.
                model.CoreColor = (Application.LoadComponent(new Uri(model.Path, UriKind.RelativeOrAbsolute)) as ResourceDictionary)["ESMainColor"].ToString();
                List.Add(model);
            }
            // Dictionary.Add throws on a duplicate key, so callers invoke this only when the
            // domain is not yet present.
            newExtendInfo.DVersionToThemes.Add(dtype.ToString(), List);
            return List;
        }

        public Task<bool> SetAllPalettes(List<PaletteModel> Palettes)
        {
            return Task.Run<bool>(() =>
            {
                // A single row with the fixed AllPalettes key holds the shared list for all users.
                var ret = Common.Base.STSHelper.SetRow("Palettes", "AllPalettes", Palettes);
                if (ret)
                {
                    CacheService.Current.AllPalettes = Palettes;
                }
                return ret;
            });
        }

        public Task<List<PaletteModel>> GetAllPalettes()
        {
            return Task.Run<List<PaletteModel>>(() =>
            {
                var rets = Common.Base.STSHelper.FindRecord<string, List<PaletteModel>>("Palettes", (y, k) => y == "AllPalettes");
                // Creates the session object when absent, so this can run before any login; the
                // cache is overwritten even when no row was found.
                if (CacheService.Current == null)
                {
                    StaticService.CacheService.Current = new CurrentInfo();
                }
                CacheService.Current.AllPalettes = rets;
                return rets;
            });
        }

        public Task<List<PaletteModel>> GetAllPalettesByDomainType(string userName)
        {
            return Task.Run<List<PaletteModel>>(() =>
            {
                var info = GetAppointUserExtendInfos(userName).Result;
                if (info != null)
                {
                    // Returns the stored list for the session's domain; a new list is generated
                    // only when the dictionary is completely empty.
                    if (info.DVersionToThemes.Keys.Any(T => T == CacheService.Current.DomainType.ToString()))
                    {
                        return info.DVersionToThemes[CacheService.Current.DomainType.ToString()];
                    }
                    else if (info.DVersionToThemes.Count == 0)
                    {
                        var newret = GetNewPaletteList(CacheService.Current.DomainType.ToEnum<Core.Model.DomainType>(), info);
                        var bl = UpdateAppointUserDomainThemes(userName, info).Result;
                        if (bl)
                        {
                            return newret;
                        }
                    }
                }
                // Also reached when the record is missing, when themes exist only for other
                // domains, or when the save fails.
                return null;
            });
        }

        public Task<PaletteModel> GetDefaultPalette()
        {
            return Task.Run<PaletteModel>(() =>
             {
                 // Requires AllPalettes to be loaded and non-empty, for example by GetAllPalettes,
                 // otherwise the indexer throws inside the task.
                 return CacheService.Current.AllPalettes[0];
             });
        }

        public Task<PaletteModel> GetUserPalette()
        {
            return Task.Run<PaletteModel>(() =>
            {
                var ret = Common.Base.STSHelper.FindRecord<string, PaletteModel>("UserPalettes", (y, k) => y == CacheService.Current.User.UserName.ToLower());
                return ret;
            });
        }

        public Task<PaletteModel> GetAppointUserPalette(string Name)
        {
            return Task.Run<PaletteModel>(() =>
            {
                var ret = Common.Base.STSHelper.FindRecord<string, PaletteModel>("UserPalettes", (y, k) => y == Name);
                // The session palette is replaced even when nothing was found, so a missing row
                // sets it to null.
                CacheService.Current.Palette = ret;
                return ret;
            });

        }

        public Task<PaletteModel> GetAppointUserPaletteByDomainType(string Name)
        {
            return Task.Run<PaletteModel>(() =>
            {
                // Converts the session's DomainType to the enum and reuses the
                // create-on-first-read logic of GetUserDomainPlatte, whose result then becomes the
                // session palette.
                var ret = GetUserDomainPlatte(Name, CacheService.Current.DomainType.ToEnum<Core.Model.DomainType>()).Result;
                CacheService.Current.Palette = ret;
                return ret;
            });

        }

        public Task<Guid> GetDefaultUserDomainID()
        {
            return Task.Run<Guid>(() =>
            {
                var info = Common.Base.STSHelper.FindRecord<string, UserConfig>("UserConfigs", (y, k) => y == CacheService.Current.User.UserName.ToLower());
                if (info != null)
                {
                    return info.DomainID;
                }
                // Guid.Empty tells the caller that no config row exists for the user.
                return Guid.Empty;
            });
        }

        public Task<UserInfo> GetUserInfo()
        {
            return Task.Run<UserInfo>(() =>
           {
               return Common.Base.STSHelper.FindRecord<string, UserInfo>("UserInfo", (y, k) => y == CacheService.Current.User.UserName.ToLower());
           });
        }

        public Task<List<UserInfo>> GetAllUserInfo()
        {
            return Task.Run<List<UserInfo>>(() =>
            {
                // The always-true predicate returns every stored UserInfo regardless of key.
                return Common.Base.STSHelper.FindAllRecords<string, UserInfo>("UserInfo", (y, k) => true).ToList();
            });
        }

        public Task<bool> UpdateUserConfig(UserConfig config)
        {
            return Task.Run<bool>(() =>
            {
                var ret = Common.Base.STSHelper.SetRow("UserConfigs", CacheService.Current.User.UserName.ToLower(), config);
                return ret;
            });
        }

        public List<MenuInfo> GetFlagMenuInfo(bool istraget = false)
        {
            var minfos = new List<MenuInfo>();
            var flags = CacheService.Current.Flags.Select(t => FlagInfoMapper.MapVmodelToEntity(t)).ToList();
            // Requires a cached flag marked as source, or as target when istraget is set;
            // otherwise firstflag is null and building the top item throws.
            FlagInfo firstflag = flags.FirstOrDefault(T => T.IsSourceLang);
            if (istraget)
            {
                firstflag = flags.FirstOrDefault(T => T.IsTargetLang);
            }
            MenuInfo menuitemtop = new MenuInfo { Header = firstflag.LangCode, ImgUrl = firstflag.ImageUrl, Name = firstflag.Name, IsChecked = false, IsTop = true };
            minfos.Add(menuitemtop);

            // Every cached flag becomes a child entry, checked only where its LangCode equals the
            // top item's. For example, with flags en (source), fr (target) and de and istraget
            // true, the top shows fr and only the fr child is checked.
            menuitemtop.Items = flags.Select(T => new MenuInfo()
            {
                Header = T.LangCode,
                ImgUrl = T.ImageUrl,
                Name = T.Name,
                IsTop = false,
                IsChecked = T.LangCode == menuitemtop.Header
            }).ToList();
            return minfos;


        }

        public Task<UserConfig> GetUserConfig()
        {
            return Task.Run<UserConfig>(() =>
            {
                return Common.Base.STSHelper.FindRecord<string, UserConfig>("UserConfigs", (y, k) => y == CacheService.Current.User.UserName.ToLower());
            });
        }

        public Task<bool> SetCommonUserConfig(UserConfig config)
        {
            return Task.Run<bool>(() =>
            {
                // Uses the fixed CommonUser key instead of a user name, giving one shared config
                // row.
                return Common.Base.STSHelper.SetRow("UserConfigs", "CommonUser", config);
            });
        }

        public Task<bool> SetDomainUserInfo(string userName, VersionModel info)
        {
            return Task.Run<bool>(() =>
            {
                // The name is lowercased here and in GetDomainUserInfo, so lookups match
                // regardless of the case the caller uses.
                return Common.Base.STSHelper.SetRow("VersionInfo", userName.ToLower(), info);
            });
        }

        public Task<VersionModel> GetDomainUserInfo(string userName)
        {
            return Task.Run<VersionModel>(() =>
            {
                var x = Common.Base.STSHelper.FindRecord<string, VersionModel>("VersionInfo", (y, k) => y == userName.ToLower());
                return x;
            });
        }
    }
}
