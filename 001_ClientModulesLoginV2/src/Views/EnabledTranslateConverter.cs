/*
 * Declares a WPF value converter class in the LoginV2 views namespace, implementing the
 * IValueConverter pair of Convert and ConvertBack that data bindings call when moving values
 * between source and target.
 */
using System;
using System.Windows.Data;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// 启动翻译按钮状态转换器
    /// </summary>
    public class EnabledTranslateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
