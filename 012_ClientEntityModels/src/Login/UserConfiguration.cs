/*
 * Plain data holder for one user's stored settings, with settable properties and no logic. No
 * collection has an initializer, so Flags, Themes and Colors start null and must be checked or
 * created before use. Enums start at their 0 values: DoubleLang at CloseDoubleLang, EffectType at
 * None, StartLocation at Center. Password and DesPassword are two separate strings, and nothing
 * here links them.
 */
using System.Collections.Generic;

namespace Client.EntityModels.Login
{
    /// <summary>Everything kept for one user; InitLocalDataBase fills it by reflection, so its properties are strings, doubles, booleans, enums, string lists and lists by name.</summary>
    public class UserConfiguration
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string DesPassword { get; set; }
        public bool IsRemenbered { get; set; }
        public bool RecentLogin { get; set; }
        public string DomainType { get; set; }
        public string UILang { get; set; }
        public string SoureLangCode { get; set; }
        public string TargetLangCode { get; set; }
        public List<string> Flags { get; set; }
        public List<string> Themes { get; set; }
        public Dictionary<string, List<string>> Colors { get; set; }
        public string ThemeName { get; set; }
        public string ColorName { get; set; }
        public DoubleLangEnum DoubleLang { get; set; }
        public EffectType EffectType { get; set; }
        public bool EnableTransImage { get; set; }
        public double ImageOpacity { get; set; }
        public string BigImagePath { get; set; }
        public LocationEnum StartLocation { get; set; }
        public string TranslateFilePath { get; set; }
        public string ExtendInfo { get; set; }
    }
}
