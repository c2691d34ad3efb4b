namespace SolmeTor.Notification.Drivers
{
    using System;
    using System.Threading.Tasks;
    using SolmeTor.Core.Extensions;
    using SolmeTor.Core.Foundation.Models;
    using SolmeTor.Core.Services;
    using SolmeTor.Notification.Protocols;
    using SolmeTor.Core;

    /// <summary>
    /// Dialog-service based notification driver
    /// </summary>
    public class DialogNotificationDriver : INotificationDriver
    {
        /// <summary>
        /// Occurs when [did post notification].
        /// </summary>
        public event EventHandler<ResultEventArgs<PostNotificationRequest, PostNotificationResult>> DidPostNotification;

        /// <summary>
        /// Pops up modal message to user for new notification.
        /// </summary>
        /// <param name="request">The request to pop up to user.</param>
        public async void PostNotification(PostNotificationRequest request)
        {
            // async void means no caller can await this or catch its exceptions; completion is
            // reported only through DidPostNotification.
            var result = await this.PostNotificationAsync(request).ConfigureAwait(false);

            // Raised after the dialog has been handled, so listeners see the final result,
            // including failures from a null request or missing dialog service.
            this.DidPostNotification.Raise(this, new ResultEventArgs<PostNotificationRequest, PostNotificationResult>(request, result), true);
        }

        /// <summary>
        /// Asynchronously pops up modal message to user for new notification.
        /// </summary>
        /// <param name="request">The request to pop up to user.</param>
        /// <returns>pop up result.</returns>
        public async Task<PostNotificationResult> PostNotificationAsync(PostNotificationRequest request)
        {
            // Fails with a result instead of throwing, so the event still fires for bad input.
            if (null == request || null == request.Item)
            {
                return new PostNotificationResult { Type = ResultType.Failure, Message = "Unable to pop up notification", FullError = "PostNotificationAsync : Request or Notification item was null" };
            }

            var title = request.Item.Title;
            var message = request.Item.Description;
            // Falls back to the exception text only when the description is null, empty or
            // whitespace; otherwise the description wins.
            if (String.IsNullOrWhiteSpace(message) && request.Item.Exception != null)
            {
                message = request.Item.Exception.Message;
            }

            var dialogService = ServiceLocator.ResolveService<IDialogService>();
            // Without a registered dialog service there is nothing to show, so a failure result is
            // returned.
            if (null == dialogService)
            {
                return new PostNotificationResult { Type = ResultType.Failure, Message = "Unable to pop up notification", FullError = "PostNotificationAsync : No IDialogService registered." };
            }

            // Success is reported only after the dialog is dismissed.
            await dialogService.ShowDialogAsync(title, message, "Ok", null);
            return new PostNotificationResult { Type = ResultType.Success };
        }
    }
}
