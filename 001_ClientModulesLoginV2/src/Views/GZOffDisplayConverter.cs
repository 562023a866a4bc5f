/*
 * Turns a language value into the label shown for it. In the off version with OffType 粤, the BO,
 * UG and MG languages get a localized menu string when SepicalLang is "zh-CN"; for MG that string
 * is a fixed literal. Otherwise those three get their upper-cased name. Every other case returns
 * value.ToString().
 */
using Client.Service.StaticService;
using System;
using System.Windows.Data;
using Core.Model;
using Client.Controls.Base;
using System.Globalization;

namespace Client.Modules.LoginV2.Views
{
    public class GZOffDisplayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }
            if (CacheService.Current.IsOffVersion && CacheService.Current.OffType == OffType.粤)
            {
                // Matching is an exact, case-sensitive string comparison with the enum member
                // name, so the value may be the enum itself or a string equal to its name.
                if (value.ToString() == LanguageType.BO.ToString())
                {
                    if (CacheService.Current.SepicalLang == "zh-CN")
                    {
                        return LangHelper.Language.StringMenu_BO;
                    }
                    else
                    {
                        return value.ToString().ToUpper();
                    }
                }
                else if (value.ToString() == LanguageType.UG.ToString())
                {
                    if (CacheService.Current.SepicalLang == "zh-CN")
                    {
                        return LangHelper.Language.StringMenu_UG;
                    }
                    else
                    {
                        return value.ToString().ToUpper();
                    }
                }
                else if (value.ToString() == LanguageType.MG.ToString())
                {
                    if (CacheService.Current.SepicalLang == "zh-CN")
                    {
                        return "马";
                    }
                    else
                    {
                        return value.ToString().ToUpper();
                    }
                }
            }
            return value.ToString();
        }

        /// <summary>
        /// Only one-way use is supported; converting back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
