/*
 * Sends one notification to every driver in the Drivers list and then reports a single result of
 * its own. Validation runs on the caller's thread. The posting loop and the success event are
 * handed to ThreadHelper.InvokeOnBackgroundThread, so the success event may arrive after
 * PostNotification returns.
 */
using System;
using System.Collections.Generic;
using SolmeTor.Core.Extensions;
using SolmeTor.Core.Foundation.Models;
using SolmeTor.Core.Helpers;
using SolmeTor.Notification.Protocols;

namespace SolmeTor.Notification.Drivers
{
    public class MultiNotificationDriver : INotificationDriver
    {
        #region Fields
        readonly List<INotificationDriver> _Drivers = new List<INotificationDriver>();
        #endregion Fields

        #region Properties
        /// <summary>
        /// Exposes the live list, so callers add or remove child drivers directly.
        /// </summary>
        public List<INotificationDriver> Drivers
        {
            get { return _Drivers; }
        }
        #endregion Properties

        #region INotificationDriver
        public void PostNotification(PostNotificationRequest request)
        {
            if (request == null || request.Item == null)
            {
                DidPostNotification.Raise(this, new ResultEventArgs<PostNotificationRequest, PostNotificationResult>(request, new PostNotificationResult(ResultType.Error, "Notification Item was null")));
                return;
            }

            Action action = () =>
                {
                    foreach (var notificationDriver in Drivers)
                    {
                        notificationDriver.PostNotification(request);
                    }

                    // Success is raised after the loop whatever each child reports through its own
                    // event, since this driver does not subscribe to those events.
                    DidPostNotification.Raise(this, new ResultEventArgs<PostNotificationRequest, PostNotificationResult>(request, new PostNotificationResult(ResultType.Success)));
                };

            ThreadHelper.InvokeOnBackgroundThread(action);
        }

        public event EventHandler<ResultEventArgs<PostNotificationRequest, PostNotificationResult>> DidPostNotification;
        #endregion INotificationDriver
    }
}
