/*
 * Holds an error message, a title and optional full error text, and copies them onto an
 * IPopUpErrorView once the view is created. It also exposes a dismiss command that removes the
 * controller through FlowController.
 */
using SolmeTor.Core.Presentation;
using SolmeTor.Core.Presentation.Commands;
using SolmeTor.Core.Presentation.Services;
using SolmeTor.Notification.Views;

namespace SolmeTor.Notification.ViewControllers
{
    public class PopUpErrorViewController : AbstractViewController<IPopUpErrorView>
    {
        #region Fields

        private readonly string _Message;
        private readonly string _Title;
        private readonly string _FullError;

        #endregion Fields

        #region Constructor
        public PopUpErrorViewController(string message, string title = null, string fullError = null)
        {
            _Message = message;
            _Title = title;
            _FullError = fullError;
        }
        #endregion Constructor      

        #region Commands & Methods
        #region DismissAlertCommand
        #region Property
        /// <summary>
        /// Created lazily on first read and registered under the name "DismissAlertCommand" in the
        /// same step, and the null check means registration happens only once per controller.
        /// </summary>
        public SyncDelegateCommand DismissAlertCommand
        {
            get
            {
                if (_DismissAlertCommand == null)
                {
                    _DismissAlertCommand =
                        new SyncDelegateCommand(ExecuteDismissAlertCommand);

                    RegisterCommand(
                        "DismissAlertCommand",
                        GetDismissAlertCommand,
                        GetDismissAlertCommand);
                }

                return _DismissAlertCommand;
            }
        }

        public SyncDelegateCommand GetDismissAlertCommand()
        {
            return DismissAlertCommand;
        }

        private SyncDelegateCommand _DismissAlertCommand;
        #endregion Property

        private void ExecuteDismissAlertCommand()
        {
            FlowController.PopViewController();
        }
        #endregion DismissAlertCommand
        #endregion Commands & Methods


        #region Overrides
        /// <summary>
        /// The base handler runs first and the stored values are copied after it. The view
        /// therefore shows whatever was given to the constructor, including null for an omitted
        /// title or full error.
        /// </summary>
        protected override void OnViewCreated()
        {
            base.OnViewCreated();

            View.Message = _Message;
            View.Title = _Title;
            View.FullError = _FullError;
        }
        #endregion Overrides
    }
}
