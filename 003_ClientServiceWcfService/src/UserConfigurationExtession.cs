/*
 * Adds extension helpers that read one named value from a user configuration's ExtendInfo JSON,
 * turn a string into an enum value, and build a flag image resource path.
 */
using Client.Common.Base;
using Client.EntityModels.Login;
using System;

namespace Client.Service.WcfService
{
    public static class UserConfigurationExtession
    {
        public static string Extend(this UserConfiguration config, string infoName)
        {
            var json = config.ExtendInfo;
            dynamic dobj = JsonHelper.DeserializeJsonToObject<dynamic>(json);
            var anonymousDic = JsonToAnonymousObject.ToAnonymousDic(dobj);
            return anonymousDic[infoName];
        }
        public static T ToEnum<T>(this string enumName)
        {
            // A null or empty name yields default(T), the enum's zero value.
            if (string.IsNullOrEmpty(enumName))
                return default(T);
            if (Enum.Parse(typeof(T), enumName) == null)
                return default(T);
            return (T)Enum.Parse(typeof(T), enumName);
        }
        public static string ToImagePath(this string code, ImagePathType imagePathType = ImagePathType.Small)
        {
            // For example, code "de" with Small gives ".../Images/Flags/de_small.png".
            return "/Client.Wpf.Shell;component/Images/Flags/" + code + "_" + imagePathType.ToString().ToLower() + ".png";
        }
    }
}
