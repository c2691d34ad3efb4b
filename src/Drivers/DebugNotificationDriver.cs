/*
 * Validates a notification request and reports the outcome through the DidPostNotification event
 * without displaying anything, so the driver only confirms receipt.
 */
using System;
using SolmeTor.Core.Extensions;
using SolmeTor.Core.Foundation.Models;
using SolmeTor.Notification.Protocols;

namespace SolmeTor.Notification.Drivers
{
    public class DebugNotificationDriver : INotificationDriver
    {
        public void PostNotification(PostNotificationRequest request)
        {
            // A missing request or a missing item both give an Error result, and the request is
            // still passed into the event args even when it is null.
            if (request == null || request.Item == null)
            {
                DidPostNotification.Raise(this, new ResultEventArgs<PostNotificationRequest, PostNotificationResult>(request, new PostNotificationResult(ResultType.Error, "Notification Item was null")));
                return;
            }

            DidPostNotification.Raise(this, new ResultEventArgs<PostNotificationRequest, PostNotificationResult>(request, new PostNotificationResult(ResultType.Success)));
        }

        public event EventHandler<ResultEventArgs<PostNotificationRequest, PostNotificationResult>> DidPostNotification;
    }

    #region Compatibility
    /// <summary>
    /// An empty subclass, so older references get the same behavior.
    /// </summary>
    [Obsolete("Use DebugNotificationDriver instead")]
    public class ConsoleNotificationDriver : DebugNotificationDriver
    { }
    #endregion Compatibility
}
