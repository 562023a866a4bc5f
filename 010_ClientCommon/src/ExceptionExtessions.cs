using Client.Controls.Base;
using System;
using System.Linq;

namespace Client.Common
{
    public static class ExceptionExtessions
    {
        /// <summary>The user's text for the failure: the UI text of its type's error (a server's fault, its detail's), else its own message.</summary>
        public static string ExceptionMessage(this Exception exception)
        {
            var type = (exception as NetRpc.Contract.FaultException)?.GetType().GetGenericArguments().FirstOrDefault() ?? exception.GetType();
            var text = type.Name.ToLangString(ToLangType.Exception);
            return string.IsNullOrEmpty(text) ? exception.Message : text;
        }
    }
}
