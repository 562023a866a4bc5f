/*
 * Looks up localized text by property name on LangUnit2 using reflection. ToLangString builds the
 * name by adding a prefix for the flag and error categories.
 */
using System;
using System.Reflection;
using System.Reactive.Linq;

namespace Client.Controls.Base
{
    public static class LangHelperExtessions
    {
        public static string ToAllMatchLangString(this string label)
        {
            Type t = typeof(LangUnit2);
            // The name must match a public property exactly, including case. An unknown name
            // yields an empty string.
            var properties = t.GetProperty(label);
            return properties != null ? properties.GetValue(LangHelper.Language).ToString() : string.Empty;
        }

        public static string ToLangString(this string label, ToLangType ToLangType = ToLangType.None)
        {
            if (ToLangType == ToLangType.None)
                return label.ToAllMatchLangString();
            switch (ToLangType)
            {
                case ToLangType.Flag:
                    // For example, "ok" becomes "StringFlags_OK" before the lookup.
                    return ("StringFlags_" + label.ToUpper()).ToAllMatchLangString();
                case ToLangType.Exception:
                    var mes = ("StringError_" + label).ToAllMatchLangString();
                    return string.IsNullOrEmpty(mes) ? string.Empty : mes;
            }
            // Reached for any ToLangType other than None, Flag or Exception.
            return string.Empty;
        }
    }
}
