/*
 * Holds the UI texts in use: SetLanguage points the language unit at a culture's texts.
 */
using Client.Base.ILang;
using System;

namespace Client.Base.LanguageManager
{
    public class LanguageManager
    {
        /// <summary>The language unit that holds the texts in use.</summary>
        public static ILangUnit Lang { get; private set; }

        /// <summary>The program the texts are for.</summary>
        public static AppType AppType { get; private set; }

        /// <summary>The same language unit, for bindings to an instance in a resource dictionary.</summary>
        public ILangUnit Language => Lang;

        /// <summary>
        /// Loads the texts of the culture (such as "en-US") into unit, or into the unit in use when
        /// unit is null; a culture without texts (such as "de-DE") gets en-US's.
        /// </summary>
        public static void SetLanguage(string culture, AppType appType, ILangUnit unit)
        {
            if (unit != null)
                Lang = unit;
            AppType = appType;
            try
            {
                Lang.Source = new Uri(Lang.UILangApplicationPath + culture + ".xaml", UriKind.Relative);
            }
            catch (System.IO.IOException)
            {
                Lang.Source = new Uri(Lang.UILangApplicationPath + "en-US.xaml", UriKind.Relative);
            }
        }
    }
}
