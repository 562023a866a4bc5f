using Client.Controls.Base;
using Client.Service.WcfService;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// A menu's text from its Tag and Header: the UI text of the tag's label (so it follows the UI
    /// language), else the Header.
    /// </summary>
    public class MenuHeaderConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var tag = values[0]?.ToString();
            return tag != null && LocalClientService.GetMenuTagToLabelDic().TryGetValue(tag, out var label) ? label.ToLangString() : values[1];
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
