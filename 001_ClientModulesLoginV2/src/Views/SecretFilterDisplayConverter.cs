/*
 * Turns a secret-level name into its localized label by prefixing "StringView_SecretLevel" and
 * resolving the key with ToAllMatchLangString. Unlike SecretDisplayConverter, it has no color
 * mode.
 */
using Client.Controls.Base;
using System;
using System.Windows.Data;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// 密级本地化转换
    /// </summary>
    public class SecretFilterDisplayConverter : IValueConverter
    {
        public string GetNameWithSecretTagString(string labelName)
        {
            return ("StringView_SecretLevel" + labelName).ToAllMatchLangString();
        }


        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a string with no converter parameter is translated. Passing a parameter, or any
            // other value type, returns null, so the target shows nothing.
            if (value is string && parameter == null)
            {
                var convertVal = value as string;
                return this.GetNameWithSecretTagString(convertVal);
            }
            return null;
        }


        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
