// Stand-in for the maker's core framework, which cannot be had: its desktop side on WinForms, the
// dialog and pop-up services that an application registers with ServiceLocator.
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using SolmeTor.Core.Presentation;
using SolmeTor.Core.Presentation.Services;
using SolmeTor.Core.Presentation.ViewControllers;
using SolmeTor.Core.Services;

namespace SolmeTor.Core.Desktop
{
    public class WinFormsDialogService : IDialogService
    {
        /// <summary>
        /// Shows a modal box on the calling thread, so the task returned has completed: the box
        /// has been dismissed.
        /// </summary>
        public Task ShowDialogAsync(string title, string message, string accept, string cancel)
        {
            using (var form = new Form { Text = title, Size = new Size(360, 180), FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterScreen })
            {
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
                if (cancel != null)
                    buttons.Controls.Add(new Button { Text = cancel, DialogResult = DialogResult.Cancel });
                buttons.Controls.Add(new Button { Text = accept, DialogResult = DialogResult.OK });
                form.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, Padding = new Padding(10) });
                form.Controls.Add(buttons);
                form.ShowDialog();
            }
            return Task.FromResult(0);
        }
    }

    public class WinFormsPopUpService : IPopUpService
    {
        /// <summary>
        /// Hosts the controller's view (a Control) in a modal form; returns once the form is closed.
        /// </summary>
        public void PopUp(AbstractViewController controller, PopUpOptions options)
        {
            using (var form = new Form { Text = options.Title, Size = options.Size, ControlBox = options.EnableDialogClose, MinimizeBox = options.Collapsible, MaximizeBox = options.Expandable, StartPosition = FormStartPosition.CenterScreen })
            {
                form.FormBorderStyle = options.Resizable ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
                var view = (Control)controller.LoadView();
                view.Dock = DockStyle.Fill;
                form.Controls.Add(view);
                controller.FlowController = new FormFlowController(form);
                BindCommands(view, controller);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// A Button whose Tag names a command runs, when clicked, the command that the controller
        /// registered under that name; its property is read first, since it registers on first read.
        /// </summary>
        static void BindCommands(Control parent, AbstractViewController controller)
        {
            foreach (Control control in parent.Controls)
            {
                var name = control is Button ? control.Tag as string : null;
                var property = name == null ? null : controller.GetType().GetProperty(name);
                if (property != null)
                {
                    property.GetValue(controller);
                    control.Click += (sender, e) => controller.FindCommand(name).Execute();
                }
                BindCommands(control, controller);
            }
        }

        class FormFlowController : IFlowController
        {
            readonly Form _Form;

            public FormFlowController(Form form)
            {
                _Form = form;
            }

            public void PopViewController()
            {
                _Form.Close();
            }
        }
    }
}
