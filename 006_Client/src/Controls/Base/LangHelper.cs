/*
 * Gives controls access to the current LangUnit2 text set, plus an extension that casts an
 * ILangUnit to LangUnit2 for the supported app types.
 */
using Client.Base.ILang;
using Client.Base.LanguageManager;

namespace Client.Controls.Base
{
    public class LangHelper
    {
        private static ILangUnit _Language;
        /// <summary>
        /// When _Language is null, falls back to LanguageManager.Lang. A non-LangUnit2 value makes
        /// the cast throw.
        /// </summary>
        public static LangUnit2 Language => (LangUnit2)_Language ?? (LangUnit2)LanguageManager.Lang;
    }
    public static class LangExtessions
    {
        /// <summary>
        /// Returns null for any other AppType, and also when the unit is not a LangUnit2.
        /// </summary>
        public static LangUnit2 ToLangUnit(this ILangUnit ilang)
        {
            switch (LanguageManager.AppType)
            {
                case AppType.Client:
                    return ilang as LangUnit2;
                case AppType.PhoneClient:
                    return ilang as LangUnit2;
            }
            return null;
        }
    }
}
