using System;

namespace Client.Common.Base
{
    /// <summary>A message sent by key: its data, and what to call once the receivers have run.</summary>
    public class MessageEventArg
    {
        public string Key { get; set; }
        public object MessageData { get; set; }
        public Action CallBack { get; set; }
    }
}
