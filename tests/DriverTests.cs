/*
 * Tests the core drivers and NotificationService with RecordingDriver, which only stores each
 * request and never raises its event. Post subscribes a list to a driver's DidPostNotification
 * before posting, so it catches every result raised during the call; results raised later on
 * another thread land in the list afterwards. Parallelization is off so tests sharing the static
 * ServiceLocator cannot run at once.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SolmeTor.Core.Foundation.Models;
using SolmeTor.Notification.Drivers;
using SolmeTor.Notification.Models;
using SolmeTor.Notification.Protocols;
using SolmeTor.Notification.Services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolmeTor.Notification.Tests
{
    class RecordingDriver : INotificationDriver
    {
        public readonly List<PostNotificationRequest> Requests = new List<PostNotificationRequest>();

        public void PostNotification(PostNotificationRequest request)
        {
            Requests.Add(request);
        }

        public event EventHandler<ResultEventArgs<PostNotificationRequest, PostNotificationResult>> DidPostNotification;
    }

    public class DriverTests
    {
        internal static List<PostNotificationResult> Post(INotificationDriver driver, PostNotificationRequest request)
        {
            var results = new List<PostNotificationResult>();
            driver.DidPostNotification += (sender, e) => results.Add(e.Result);
            driver.PostNotification(request);
            return results;
        }

        [Fact]
        public void ServicePostsToEachFlaggedDriverAndSkipsNullOnes()
        {
            RecordingDriver log = new RecordingDriver(), toast = new RecordingDriver(), popUp = new RecordingDriver();
            var item = new NotificationItem { Title = "Disk" };

            // LogMessage | PopUp reaches the first and third drivers only; the toast driver gets
            // nothing.
            new NotificationService(log, toast, popUp).Notify(item, NotificationType.LogMessage | NotificationType.PopUp);
            // With only a log driver, the service must skip the missing toast and pop-up drivers
            // without failing; log gets nothing here, since LogMessage is not set.
            new NotificationService(log).Notify(item, NotificationType.NotificationToast | NotificationType.PopUp);

            Assert.Same(item, Assert.Single(log.Requests).Item);
            Assert.Empty(toast.Requests);
            Assert.Same(item, Assert.Single(popUp.Requests).Item);
        }

        [Fact]
        public void DebugDriverReportsSuccessForAnItemAndErrorWithoutOne()
        {
            var driver = new DebugNotificationDriver();
            Assert.Equal(ResultType.Success, Assert.Single(Post(driver, new PostNotificationRequest { Item = new NotificationItem() })).Type);
            // Both a null request and a request with a null item count as a missing item.
            foreach (var request in new[] { null, new PostNotificationRequest() })
            {
                var result = Assert.Single(Post(driver, request));
                Assert.Equal(ResultType.Error, result.Type);
                Assert.Equal("Notification Item was null", result.Message);
            }
        }

        [Fact]
        public void NullDriverReportsSuccessEvenForNull()
        {
            // Even a null request yields Success.
            Assert.Equal(ResultType.Success, Assert.Single(Post(new NullNotificationDriver(), null)).Type);
        }

        [Fact]
        public void MultiDriverPostsToEveryDriverThenReportsSuccessOnce()
        {
            var driver = new MultiNotificationDriver();
            RecordingDriver first = new RecordingDriver(), second = new RecordingDriver();
            driver.Drivers.Add(first);
            driver.Drivers.Add(second);
            var request = new PostNotificationRequest { Item = new NotificationItem() };
            var done = new SemaphoreSlim(0);
            driver.DidPostNotification += (sender, e) => done.Release();
            var results = Post(driver, request);

            // The multi driver reports on another thread, so the test waits up to five seconds for
            // one report, then 200 ms more to show no second one arrives.
            Assert.True(done.Wait(5000));
            Assert.False(done.Wait(200));
            Assert.Equal(ResultType.Success, Assert.Single(results).Type);
            Assert.Same(request, Assert.Single(first.Requests));
            Assert.Same(request, Assert.Single(second.Requests));
        }

        [Fact]
        public void MultiDriverReportsErrorForNullBeforeReturning()
        {
            // With a null request the Error is raised before PostNotification returns, so Post's
            // list already holds it without waiting.
            Assert.Equal(ResultType.Error, Assert.Single(Post(new MultiNotificationDriver(), null)).Type);
        }
    }
}
