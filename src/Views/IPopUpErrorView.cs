namespace SolmeTor.Notification.Views
{
    using SolmeTor.Core.Foundation.Views;

    /// <summary>
    /// View for popping up an error
    /// </summary>
    public interface IPopUpErrorView : IView
    {
        /// <summary>
        /// Gets or sets the title of the error
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Gets or sets the message of the error
        /// </summary>
        string Message { get; set; }

        /// <summary>
        /// Gets or sets the full description of the error
        /// </summary>
        string FullError { get; set; }
    }
}
