/*
 * Turns a bound value into label text by adding a colon after it. The colon is the full-width "："
 * when the cached SepicalLang is "zh-CN" and ":" otherwise. A null value stays null, and
 * ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Client.Service;
using StaticService = Client.Service.StaticService;

namespace Client.Modules.LoginV2.Views
{
	public class AppandHatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                var form = value;
                return form + (StaticService.CacheService.Current.SepicalLang == "zh-CN" ? "：" : ":");
            }
            return null;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
