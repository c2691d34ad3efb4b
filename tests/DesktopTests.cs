/*
 * Tests the dialog and pop-up drivers and the error view controller against fakes registered in
 * ServiceLocator instead of WinForms. FakeDialogService records the arguments it was shown with
 * and completes only when the test sets Dismissed. FakePopUpService captures the controller and
 * options and loads the view without showing anything. Each test registers its fake first, since
 * the drivers find their services through the shared registry.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using SolmeTor.Core.Foundation.Models;
using SolmeTor.Core.Presentation;
using SolmeTor.Core.Presentation.Services;
using SolmeTor.Core.Presentation.ViewControllers;
using SolmeTor.Core.Services;
using SolmeTor.Notification.Drivers;
using SolmeTor.Notification.Models;
using SolmeTor.Notification.Protocols;
using SolmeTor.Notification.UI.Drivers;
using SolmeTor.Notification.UI.Views;
using SolmeTor.Notification.ViewControllers;
using Xunit;

namespace SolmeTor.Notification.Tests
{
    class FakeDialogService : IDialogService
    {
        public string[] Shown;
        /// <summary>
        /// Left unset, the dialog stays open, so a driver awaiting it cannot finish.
        /// </summary>
        public readonly TaskCompletionSource<int> Dismissed = new TaskCompletionSource<int>();

        public Task ShowDialogAsync(string title, string message, string accept, string cancel)
        {
            Shown = new[] { title, message, accept, cancel };
            return Dismissed.Task;
        }
    }

    class FakePopUpService : IPopUpService
    {
        public PopUpErrorViewController Controller;
        public PopUpOptions Options;

        public void PopUp(AbstractViewController controller, PopUpOptions options)
        {
            Controller = (PopUpErrorViewController)controller;
            Options = options;
            // LoadView creates the PopUpErrorView and sets Controller.View, which the pop-up tests
            // read afterwards.
            controller.LoadView();
        }
    }

    class FakeFlowController : IFlowController
    {
        public int Pops;

        public void PopViewController()
        {
            Pops++;
        }
    }

    public class DesktopTests
    {
        static PostNotificationRequest Request(string title, string description, Exception exception = null)
        {
            return new PostNotificationRequest { Item = new NotificationItem { Title = title, Description = description, Exception = exception } };
        }

        [Fact]
        public void DialogDriverShowsTheItemAndSucceedsOnceDismissed()
        {
            var dialog = new FakeDialogService();
            ServiceLocator.RegisterService<IDialogService>(dialog);
            // The driver must pass "Ok" as accept and null as cancel, and its task must stay
            // incomplete until the dialog task completes.
            var task = new DialogNotificationDriver().PostNotificationAsync(Request("Disk", "The disk is full"));

            Assert.Equal(new[] { "Disk", "The disk is full", "Ok", null }, dialog.Shown);
            Assert.False(task.IsCompleted);
            dialog.Dismissed.SetResult(0);
            Assert.Equal(ResultType.Success, task.Result.Type);
        }

        [Fact]
        public void DialogDriverShowsTheExceptionMessageForABlankDescription()
        {
            var dialog = new FakeDialogService();
            // Completed up front so Wait returns right after the dialog is shown.
            dialog.Dismissed.SetResult(0);
            ServiceLocator.RegisterService<IDialogService>(dialog);
            // A whitespace-only description makes the driver show the exception's message instead,
            // here "write failed".
            new DialogNotificationDriver().PostNotificationAsync(Request("Disk", " ", new Exception("write failed"))).Wait();

            Assert.Equal("write failed", dialog.Shown[1]);
        }

        [Fact]
        public void DialogDriverFailsForANullItemOrWithoutADialogServiceAndRaisesThatResult()
        {
            ServiceLocator.RegisterService<IDialogService>(new FakeDialogService());
            var driver = new DialogNotificationDriver();
            Assert.Equal(ResultType.Failure, driver.PostNotificationAsync(new PostNotificationRequest()).Result.Type);

            // Registering null makes ResolveService return null, so the driver finds no dialog
            // service.
            ServiceLocator.RegisterService<IDialogService>(null);
            var returned = driver.PostNotificationAsync(Request("Disk", "full")).Result;
            // Posting through PostNotification must raise the same failure that
            // PostNotificationAsync returns, down to its message and full error.
            var raised = Assert.Single(DriverTests.Post(driver, Request("Disk", "full")));
            Assert.Equal(ResultType.Failure, returned.Type);
            Assert.Equal(new[] { "Failure", returned.Message, returned.FullError }, new[] { raised.Type.ToString(), raised.Message, raised.FullError });
        }

        [Fact]
        public void PopUpDriverPopsUpTheErrorSizedByTheDescription()
        {
            var popUp = new FakePopUpService();
            ServiceLocator.RegisterService<IPopUpService>(popUp);
            var driver = new PopUpNotificationDriver();
            var exception = new Exception("write failed");
            // A 50-character description with an exception yields a 200 by 380 pop-up, and the
            // message gets "\nError message\n " plus the exception's ToString appended.
            var results = DriverTests.Post(driver, Request("Disk", new string('d', 50), exception));

            Assert.Equal(ResultType.Success, Assert.Single(results).Type);
            Assert.Equal(new string('d', 50) + "\nError message\n " + exception, popUp.Controller.View.Message);
            Assert.Equal("Disk", popUp.Controller.View.Title);
            Assert.Equal("Disk", popUp.Options.Title);
            Assert.Equal(new Size(200, 380), popUp.Options.Size);

            // With a null title the view shows "Error", and an 81-character description widens the
            // pop-up to 500 by 500.
            DriverTests.Post(driver, Request(null, new string('d', 81)));
            Assert.Equal("Error", popUp.Controller.View.Title);
            Assert.Equal(new Size(500, 500), popUp.Options.Size);
        }

        [Fact]
        public void PopUpDriverReportsErrorForANullItem()
        {
            Assert.Equal(ResultType.Error, Assert.Single(DriverTests.Post(new PopUpNotificationDriver(), new PostNotificationRequest())).Type);
        }

        [Fact]
        public void ErrorViewControllerShowsItsTextAndPopsItselfOnDismiss()
        {
            var flow = new FakeFlowController();
            // The constructor takes message, title and full error in that order, as the assertion
            // below matches them.
            var controller = new PopUpErrorViewController("The disk is full", "Disk", "IOException") { FlowController = flow };
            controller.LoadView();

            Assert.IsType<PopUpErrorView>(controller.View);
            Assert.Equal(new[] { "The disk is full", "Disk", "IOException" }, new[] { controller.View.Message, controller.View.Title, controller.View.FullError });
            // Executing DismissAlertCommand should call PopViewController on the flow controller
            // exactly once.
            controller.DismissAlertCommand.Execute();
            Assert.Equal(1, flow.Pops);
        }
    }
}
