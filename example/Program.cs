/*
 * Posts one notification built from the command-line arguments. WinForms dialog and pop-up
 * services are registered first. A NotificationService then gets a debug log driver, a toast
 * driver fanning out to a null and a debug driver, and a dialog or pop-up driver. Watch hooks
 * every driver so each result it raises is printed.
 */
using System;
using System.Threading;
using SolmeTor.Core.Desktop;
using SolmeTor.Core.Presentation.Services;
using SolmeTor.Core.Services;
using SolmeTor.Notification.Drivers;
using SolmeTor.Notification.Models;
using SolmeTor.Notification.Services;
using SolmeTor.Notification.UI.Drivers;

namespace SolmeTor.Notification.Example
{
    /// <summary>
    /// Sends one notification through the library as an application would, and prints each result.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The modal WinForms forms that the services show need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.WriteLine("usage: SolmeTor.Notification.Example.exe <dialog|popup> <types> <title> <description> [error]");
                return 2;
            }

            ServiceLocator.RegisterService<IDialogService>(new WinFormsDialogService());
            ServiceLocator.RegisterService<IPopUpService>(new WinFormsPopUpService());

            // Enum.Parse accepts comma-separated flag names such as "LogMessage, PopUp" and throws
            // on an unknown name.
            var type = (NotificationType)Enum.Parse(typeof(NotificationType), args[1]);
            var toast = Watch(new MultiNotificationDriver());
            toast.Drivers.Add(Watch(new NullNotificationDriver()));
            toast.Drivers.Add(Watch(new DebugNotificationDriver()));
            // The toast driver reports last, from a background thread, after its own drivers.
            var toastDone = new ManualResetEventSlim(!type.HasFlag(NotificationType.NotificationToast));
            toast.DidPostNotification += (sender, e) => toastDone.Set();
            // Any first argument other than "popup" selects the dialog driver.
            var popUp = args[0] == "popup" ? (INotificationDriver)new PopUpNotificationDriver() : new DialogNotificationDriver();
            var service = new NotificationService(Watch(new DebugNotificationDriver()), toast, Watch(popUp));

            var error = args.Length > 4 ? args[4] : null;
            service.Notify(new NotificationItem
            {
                Title = args[2],
                Description = args[3],
                Exception = error == null ? null : new Exception(error),
                FullError = error
            }, type);
            // The event starts set when the toast flag is absent, so this returns at once;
            // otherwise it keeps the process alive until the toast report arrives.
            toastDone.Wait();
            return 0;
        }

        static T Watch<T>(T driver) where T : INotificationDriver
        {
            driver.DidPostNotification += (sender, e) => Console.WriteLine("{0}: {1} {2}", sender.GetType().Name, e.Result.Type, e.Result.Message);
            return driver;
        }
    }
}
