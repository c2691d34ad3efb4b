/*
 * A WinForms control that lays out three labels and an Ok button, exposing the labels' text
 * through the IPopUpErrorView properties that a controller fills in after creating it.
 */
using System.Drawing;
using System.Windows.Forms;
using SolmeTor.Notification.Views;

namespace SolmeTor.Notification.UI.Views
{
    /// <summary>
    /// Shows an error's title, message and full error; the Ok button's Tag names the controller's
    /// DismissAlertCommand, which the pop-up service binds to it.
    /// </summary>
    public class PopUpErrorView : UserControl, IPopUpErrorView
    {
        readonly Label _Title = new Label { Dock = DockStyle.Top, Height = 28 };
        readonly Label _Message = new Label { Dock = DockStyle.Fill };
        readonly Label _FullError = new Label { Dock = DockStyle.Bottom, Height = 60 };

        public PopUpErrorView()
        {
            Padding = new Padding(8);
            _Title.Font = new Font(_Title.Font, FontStyle.Bold);
            // Order matters: WinForms docks the last-added control first, so the title takes the
            // top and the button the very bottom, with the full error just above it and the
            // message filling what remains.
            Controls.Add(_Message);
            Controls.Add(_FullError);
            Controls.Add(new Button { Text = "Ok", Tag = "DismissAlertCommand", Dock = DockStyle.Bottom });
            Controls.Add(_Title);
        }

        public string Title
        {
            get { return _Title.Text; }
            set { _Title.Text = value; }
        }

        public string Message
        {
            get { return _Message.Text; }
            set { _Message.Text = value; }
        }

        public string FullError
        {
            get { return _FullError.Text; }
            set { _FullError.Text = value; }
        }
    }
}
