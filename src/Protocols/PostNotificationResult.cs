/*
 * The outcome a driver reports for one post: a success, failure or error type, plus an optional
 * message and full error text.
 */
using SolmeTor.Core.Foundation.Models;

namespace SolmeTor.Notification.Protocols
{
    public class PostNotificationResult
    {
        public PostNotificationResult()
        { }

        public PostNotificationResult(ResultType type, string message = null)
        {
            Type = type;
            Message = message;
        }

        public ResultType Type { get; set; }
        public string Message { get; set; }
        public string FullError { get; set; }
    }
}
