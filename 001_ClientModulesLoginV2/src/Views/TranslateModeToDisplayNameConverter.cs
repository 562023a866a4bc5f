/*
 * Wraps a bound string code as "StringMenu_" + code + "Mode" and passes that key to
 * ToAllMatchLangString, so "OCR" gives the key "StringMenu_OCRMode". A non-string value gives
 * null, and ConvertBack throws, so bindings must be one-way.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Client.Controls.Base;

namespace Client.Modules.LoginV2.Views
{
    public class TranslateModeToDisplayNameConverter : IValueConverter
    {
        private string GetMenuNameWithCode(string code)
        {
			return ("StringMenu_" +code +"Mode")  	.ToAllMatchLangString();
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var tmp = value as String;
            if (tmp != null) return GetMenuNameWithCode(tmp);
            return null;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
