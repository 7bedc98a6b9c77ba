/*
 * Checks that EventService.Event<T>() and EventService.Aggregator.GetEvent<T>() reach the same
 * event: a handler subscribed through one gets the payload published through the other, and after
 * unsubscribing misses the second publish, so only the first payload is recorded.
 */
using System;
using System.Collections.Generic;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.Controls4.DWLogin.Events;
using Xunit;

namespace RalviVik.Tests.SilverlightCommon
{
    public class EventServiceTests
    {
        // The Silverlight parts talk through EventService: a published event reaches its subscribers
        // until they unsubscribe.
        [Fact]
        public void PublishReachesSubscribersUntilUnsubscribed()
        {
            var received = new List<OpenLoginArgs>();
            Action<OpenLoginArgs> handler = received.Add;
            EventService.Event<OpenLoginWndEvent>().Subscribe(handler);

            var first = new OpenLoginArgs();
            EventService.Aggregator.GetEvent<OpenLoginWndEvent>().Publish(first);
            EventService.Event<OpenLoginWndEvent>().Unsubscribe(handler);
            EventService.Aggregator.GetEvent<OpenLoginWndEvent>().Publish(new OpenLoginArgs());

            Assert.Equal(new[] { first }, received);
        }
    }
}
