/*
 * Keeps the old namespace working by subclassing the current PopUpErrorViewController and
 * forwarding message and title. It also exposes the view's fields as writable properties.
 */
using System;
using SolmeTor.Notification.ViewControllers;

namespace SolmeTor.Notification.Presentation.ViewControllers
{
    [Obsolete("Use SolmeTor.Notification.ViewControllers instead")]
    public class PopUpErrorViewController : SolmeTor.Notification.ViewControllers.PopUpErrorViewController
    {
        public PopUpErrorViewController(string message, string title = null) : base(message, title)
        { }

        #region Compatibility

        /// <summary>
        /// These write straight to View. If OnViewCreated runs afterwards, it replaces them with
        /// the constructor values, since it copies those onto the view.
        /// </summary>
        [Obsolete("Do Not Use: Use constructor instead", false)]
        public string Title
        {
            get { return View.Title; }
            set { View.Title = value; }
        }

        [Obsolete("Do Not Use: Use constructor instead", false)]
        public string Message
        {
            get { return View.Message; }
            set { View.Message = value; }
        }

        [Obsolete("Do Not Use: Use constructor instead", false)]
        public string FullError
        {
            get { return View.FullError; }
            set { View.FullError = value; }
        }
        #endregion Compatibility
    }
}
