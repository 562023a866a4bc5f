/*
 * String extensions that turn codes into display text through LocalHelper, plus a helper that runs
 * an action on the application's UI dispatcher.
 */
using Client.Common;
using Client.MapModels;
using System;
using System.Linq;

namespace Client.Modules.Components.LocalHelper
{
    public static class Extessions
    {
        public static string ToDisplayDoubleLang(this string code)
        {
            // Contains matches anywhere in the string, so a code that already holds the prefix
            // passes unchanged; otherwise "X" becomes "EBilingualTypeX".
            if (!code.Contains("EBilingualType"))
            {
                code = "EBilingualType" + code;
            }
            return LocalHelper.GetMenuHeaderWithTag(code, false);
        }

        public static string ToDisplayFlag(this string code)
        {
            return LocalHelper.GetFlagNameWithLangCode(code, false);
        }

        public static string ToDisplayTranslateMode(this string code)
        {
            return LocalHelper.GetMenuHeaderWithTag(code, false);
        }

        /// <summary>
        /// target is ignored; Invoke blocks the caller until action has run on the dispatcher
        /// thread.
        /// </summary>
        public static void RunWithUIDispatcher(this object target, System.Action action) =>
            System.Windows.Application.Current.Dispatcher.Invoke(action);
    }
}
