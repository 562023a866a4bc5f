/*
 * ICallBackNotification as plain auto-properties over Prism's Confirmation, which supplies Title,
 * Content and Confirmed; RaiseViewBase fills MessageTag, Title and Para.
 */
using Prism.Interactivity.InteractionRequest;
using System.Collections.Generic;

namespace Client.Common.Base
{
    public class CallBackNotification : Confirmation, ICallBackNotification
    {
        public string MessageTag { get; set; }
        public object Para { get; set; }
        public object Tag { get; set; }
        public IEnumerable<object> CallBackItems { get; set; }
        public object CallBackItem { get; set; }
    }
}
