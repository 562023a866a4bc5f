using Client.Controls.Base;
using System;

namespace Client.Common
{
    public static class ExceptionExtessions
    {
        /// <summary>The user's text for the failure: the UI text of its type's error, else its own message.</summary>
        public static string ExceptionMessage(this Exception exception)
        {
            var text = exception.GetType().Name.ToLangString(ToLangType.Exception);
            return string.IsNullOrEmpty(text) ? exception.Message : text;
        }
    }
}
