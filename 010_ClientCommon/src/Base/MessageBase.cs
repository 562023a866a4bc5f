using System;
using System.Threading.Tasks;

namespace Client.Common.Base
{
    /// <summary>Sends messages by key to the receivers registered for that key.</summary>
    public class MessageBase
    {
        /// <summary>The custom edition's branding, set at start.</summary>
        public static bool IsCustom;
        public static string CustomName;
        public static string CustomNameShort;

        public const string UpdateIsCorner = nameof(UpdateIsCorner);
        public const string UpdateLockStatus = nameof(UpdateLockStatus);
        public const string SetMainWindowBack = nameof(SetMainWindowBack);
        public const string SetMainWindowFront = nameof(SetMainWindowFront);

        public static void Notify(string key, string message = "")
        {
            NotifyObject(key, message);
        }

        public static void NotifyObject(string key, object data)
        {
            Send(new MessageEventArg { Key = key, MessageData = data });
        }

        /// <summary>Sends data under key, then calls callBack once the receivers have run.</summary>
        public static void NotifyCallBack(string key, Action callBack, object data = null)
        {
            Send(new MessageEventArg { Key = key, MessageData = data, CallBack = callBack });
        }

        public static void NotifyCallBack(string key, Func<Task> callBack, object data = null)
        {
            NotifyCallBack(key, () => { callBack(); }, data);
        }

        /// <summary>Shows a notice in the login window.</summary>
        public static void Tips(string message)
        {
            Notify(MessageConst.ShowTipsInfo, message);
        }

        static void Send(MessageEventArg arg)
        {
            EventAggregatorHelper.EventAggregator.GetEvent<MessageEvent>().Publish(arg);
            arg.CallBack?.Invoke();
        }
    }
}
