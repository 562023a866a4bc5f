using Prism.Interactivity.InteractionRequest;
using System.Collections.Generic;

namespace Client.Common.Base
{
    /// <summary>A popup's request and its answer: what was confirmed, and the items the popup hands back.</summary>
    public interface ICallBackNotification : IConfirmation
    {
        string MessageTag { get; set; }
        object Para { get; set; }
        object Tag { get; set; }
        IEnumerable<object> CallBackItems { get; set; }
        object CallBackItem { get; set; }
    }
}
