using Prism.Events;

namespace Client.Common.Base
{
    /// <summary>The program's one event aggregator.</summary>
    public static class EventAggregatorHelper
    {
        public static IEventAggregator EventAggregator { get; } = new EventAggregator();
    }
}
