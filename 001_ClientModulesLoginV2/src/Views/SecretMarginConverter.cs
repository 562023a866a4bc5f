/*
 * Chooses the margin of a secret-level item in a dropdown: Secret and MoreSecret get a 34-unit
 * left inset, and every other value gets 5.
 */
using Client.Controls.Base;
using System;
using System.Windows;
using System.Windows.Data;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// 密级下拉列表使用选中的密级Margin自动变换
    /// </summary>
    public class SecretMarginConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value as string != null)
            {
                SecretLevel data;
                // Enum.TryParse is case-sensitive here and also accepts numeric text, so "Secret"
                // yields Thickness(34,0,5,0). Null, non-string or unparsable values take the
                // default margin below.
                if (Enum.TryParse(value as string, out data) && (data == SecretLevel.Secret || data == SecretLevel.MoreSecret))
                {
                    return new Thickness(34, 0, 5, 0);
                }
            }
            return new Thickness(5, 0, 5, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
