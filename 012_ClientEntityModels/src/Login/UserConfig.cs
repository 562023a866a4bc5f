/*
 * Plain data holder of settable auto-properties with no logic or validation. DomainID is a Guid
 * value type and so is never null. Location and DoubleLang start at their 0 values, Center and
 * CloseDoubleLang. Strings start null and booleans false.
 */
using System;

namespace Client.EntityModels.Login
{
    /// <summary>The settings of the login window for one user.</summary>
    public class UserConfig
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool IsRemembered { get; set; }
        public Guid DomainID { get; set; }
        public bool EnableImage { get; set; }
        public LocationEnum Location { get; set; }
        public string ExportPath { get; set; }
        public DoubleLangEnum DoubleLang { get; set; }
        public bool EnableAni { get; set; }
        public bool IsBeforePagrah { get; set; }
        public bool IsDoubleLang { get; set; }
        public string SoureLangCode { get; set; }
        public string TargetLangCode { get; set; }
        public string UILang { get; set; }
    }
}
