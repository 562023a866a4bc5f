/*
 * Turns a MemoryDateType value into its localized label from LangHelper.Language, for bindings
 * that show the selected search date range. The multi-binding path also copies the label into the
 * bound SearchDateVModel's DisplayName, so the view model holds the same text the view shows.
 * Conversion runs one way only, since both ConvertBack overloads throw.
 */
using Client.Controls.Base;
using Client.MapModels;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Client.Modules.LoginV2.Views
{
    public class SearchDatesMultiDisplayConverter : IMultiValueConverter
    {
        /// <summary>
        /// 转换绑定值
        /// </summary>
        /// <param name="value">源绑定值</param>
        /// <param name="targetType">目标类型</param>
        /// <param name="parameter">参数</param>
        /// <param name="culture">指定区域性信息</param>
        /// <returns>绑定后的值</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value that is not a MemoryDateType, including null, and any enum member other
            // than the three listed ends at the empty string below.
            if(value is MemoryDateType memoryDateType)
            {
                switch (memoryDateType)
                {
                    case MemoryDateType.AllTime:
                        return LangHelper.Language.StringLabel_AllTime;
                    case MemoryDateType.RecentSeven:
                        return LangHelper.Language.StringCode_Recent7;
                    case MemoryDateType.Today:
                        return LangHelper.Language.StringLabel_Today;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 转换绑定值
        /// </summary>
        /// <param name="values">源绑定值集合</param>
        /// <param name="targetType">目标类型</param>
        /// <param name="parameter">参数</param>
        /// <param name="culture">指定区域性信息</param>
        /// <returns>绑定后的值</returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Expects at least two bindings, values[0] being the date type and values[1] the
            // SearchDateVModel; a shorter array throws here or when reading values[1].
            var data = values[0];
            if (data is MemoryDateType memoryDateType)
            {
                // Without a SearchDateVModel in the second slot no label is produced at all, even
                // for a known date type, and the result is empty.
                var entity = values[1] as SearchDateVModel;
                if (entity != null)
                {
                    switch (memoryDateType)
                    {
                        case MemoryDateType.AllTime:
                            // Writing DisplayName is a side effect of converting, so it is
                            // refreshed each time the multi-binding re-evaluates, for example when
                            // the date type changes from Today to AllTime.
                            entity.DisplayName = LangHelper.Language.StringLabel_AllTime;
                            return LangHelper.Language.StringLabel_AllTime;
                        case MemoryDateType.RecentSeven:
                            entity.DisplayName = LangHelper.Language.StringCode_Recent7;
                            return LangHelper.Language.StringCode_Recent7;
                        case MemoryDateType.Today:
                            entity.DisplayName = LangHelper.Language.StringLabel_Today;
                            return LangHelper.Language.StringLabel_Today;
                    }
                }
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
