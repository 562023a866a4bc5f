/*
 * Shows a bound element only in the off version whose OffType is 粤, and only when the bound value
 * is non-null; every other case returns Collapsed, so the element takes no layout space.
 */
using Client.Service.StaticService;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Client.Modules.LoginV2.Views
{
    public class GZOffVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && CacheService.Current.IsOffVersion && CacheService.Current.OffType == OffType.粤)
            {
                return System.Windows.Visibility.Visible;
            }
            return System.Windows.Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
