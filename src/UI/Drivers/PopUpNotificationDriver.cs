/*
 * Shows a notification as an error pop-up. It builds the text from the item's description and
 * exception and sizes the window from the description length. It then hands a
 * PopUpErrorViewController to the IPopUpService resolved from ServiceLocator and reports Success.
 */
using System;
using SolmeTor.Core.Extensions;
using SolmeTor.Core.Foundation.Models;
using SolmeTor.Core.Presentation.Services;
using SolmeTor.Core.Presentation.ViewControllers;
using SolmeTor.Core.Services;
using SolmeTor.Notification.Protocols;
using SolmeTor.Notification.ViewControllers;
using System.Drawing;

namespace SolmeTor.Notification.UI.Drivers
{
    [Obsolete("Use DialogNotificationDriver")]
    public class PopUpNotificationDriver : SolmeTor.Notification.Drivers.INotificationDriver
    {
        public void PostNotification(PostNotificationRequest request)
        {
            if (request == null || request.Item == null)
            {
                DidPostNotification.Raise(this, new ResultEventArgs<PostNotificationRequest, PostNotificationResult>(request, new PostNotificationResult(ResultType.Error, "Notification Item was null")));
                return;
            }

            var description = request.Item.Description;
            var title = request.Item.Title;
            var exception = request.Item.Exception;

            // The message starts empty and takes the description if there is one. It then appends
            // the exception's string form under an "Error message" line, so an item with only an
            // exception still shows text.
            var message = "";
            if (description != null)
                message = description;
            if (exception != null)
                message += "\nError message\n " + exception;

            var popUpService = ServiceLocator.ResolveService<IPopUpService>();
            // Height grows by 4 per description character over a base of 180. For example, 50
            // characters give 380 with width 200, while 81 characters give 504, which exceeds 500
            // and switches to a 500 by 500 window.
            var postHeight = description == null ? 180 : description.Length * 4 + 180;
            var postWidth = 200;
            if (postHeight > 500)
            {
                postHeight = 500;
                postWidth = 500;
            }

            var popUp = new PopUpErrorViewController(message, title ?? "Error");
                                                     
            popUpService.PopUp(popUp, new PopUpOptions
                {
                    Collapsible = false,
                    EnableDialogClose = true,
                    Expandable = false,
                    Resizable = true,
                    Size = new Size(postWidth, postHeight),
                    Title = title
                });

            DidPostNotification.Raise(this, new ResultEventArgs<PostNotificationRequest, PostNotificationResult>(request, new PostNotificationResult(ResultType.Success)));
        }

        public event EventHandler<ResultEventArgs<PostNotificationRequest, PostNotificationResult>> DidPostNotification;
    }
}
