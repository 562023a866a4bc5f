/*
 * Turns a tool's enum value into its menu label by building a UI text key and looking it up; this
 * only works one way.
 */
using Client.Controls.Base;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Client.Modules.Components.Views.ConverterViews
{
    /// <summary>A tool's menu label: the UI text StringView_ConverterEnum + its ViewEnum name.</summary>
    public class ViewEnumToLabelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is joined by its text, so a member named Foo gives the key
            // StringView_ConverterEnumFoo.
            return ("StringView_ConverterEnum" + value).ToAllMatchLangString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Labels are for display only, so there is no way back to the enum.
            throw new NotSupportedException();
        }
    }
}
