/*
 * Converts a secret-level name string for display. With no converter parameter it returns a
 * localized label looked up by a prefixed key. With any non-null parameter it returns a color
 * string chosen by the name's position among the SecretLevel enum names. Values that are not
 * strings, and names that match no enum member, yield null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using Client.Controls.Base;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// 密级本地化转换
    /// </summary>
    public class SecretDisplayConverter : IValueConverter
    {
        /// <summary>
        /// Indexed by the declared order of SecretLevel names: the first name maps to "Gray", the
        /// third to "#6EB5FF".
        /// </summary>
        private List<string> LVColors = new List<string>() { "Gray", "#BDC5D2", "#6EB5FF", "#7ED321", "#F5A623" };
        public string GetNameWithSecretTagString(string labelName)
        {
            // The key is the fixed prefix plus the raw name, so "Secret" becomes
            // "StringView_SecretLevelSecret" before ToAllMatchLangString resolves it.
            return ("StringView_SecretLevel" + labelName).ToAllMatchLangString();
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var convertVal = value as string;
            if (convertVal!=null)
            {
                if (parameter == null)
                {
                    return this.GetNameWithSecretTagString(convertVal);
                }
                else
                {
                    // List.IndexOf matches exactly and case-sensitively, so "secret" gives -1 and
                    // falls through to null.
                    var index = typeof(SecretLevel).GetEnumNames().ToList().IndexOf(convertVal);
                    if (index >= 0)
                    {
                        return LVColors[index];
                    }
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
