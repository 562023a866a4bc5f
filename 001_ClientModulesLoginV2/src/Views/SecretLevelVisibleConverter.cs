/*
 * Turns a level name into visibility. The result is visible only when the value is a string naming
 * a SecretLevel member whose numeric value does not exceed the current user's level in
 * CacheService; anything else, including non-strings and unknown names, is collapsed.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
namespace Client.Modules.LoginV2.Views
{
     public class SecretLevelVisibleConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            if (value is string)
            {
                if (Enum.GetValues(typeof(Client.Controls.Base.SecretLevel)).OfType<Client.Controls.Base.SecretLevel>().Where(X => (short)X <= Service.StaticService.CacheService.Current.SecretLevel).Any(X => X.ToString() == value.ToString()))
                {
                    return Visibility.Visible;
                }
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            throw new NotImplementedException();
        }
    }
}
