using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.Common
{
    /// <summary>
    /// The application-wide event bus: one Prism event aggregator that every part publishes to and
    /// subscribes on.
    /// </summary>
    public static class EventService
    {
        private static readonly IEventAggregator aggregator = new EventAggregator();

        public static IEventAggregator Aggregator
        {
            get { return aggregator; }
        }

        /// <summary>Short form of Aggregator.GetEvent.</summary>
        public static TEvent Event<TEvent>() where TEvent : EventBase, new()
        {
            return aggregator.GetEvent<TEvent>();
        }
    }
}
