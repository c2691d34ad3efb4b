// Stand-in for the maker's core framework, which cannot be had: view controllers and commands.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SolmeTor.Core.Foundation.Views;
using SolmeTor.Core.Presentation.Commands;
using SolmeTor.Core.Presentation.ViewControllers;

namespace SolmeTor.Core.Presentation
{
    public interface IFlowController
    {
        void PopViewController();
    }

    public abstract class AbstractViewController<TView> : AbstractViewController where TView : class, IView
    {
        /// <summary>
        /// Null until LoadView creates it.
        /// </summary>
        public TView View { get; private set; }

        /// <summary>
        /// Creates the view (the class in TView's assembly that implements TView), sets View, then
        /// calls OnViewCreated.
        /// </summary>
        public override IView LoadView()
        {
            var viewType = typeof(TView).Assembly.GetTypes()
                .First(type => type.IsClass && !type.IsAbstract && typeof(TView).IsAssignableFrom(type));
            View = (TView)Activator.CreateInstance(viewType);
            OnViewCreated();
            return View;
        }

        protected virtual void OnViewCreated()
        { }
    }
}

namespace SolmeTor.Core.Presentation.ViewControllers
{
    public abstract class AbstractViewController
    {
        readonly Dictionary<string, Func<SyncDelegateCommand>> _Commands = new Dictionary<string, Func<SyncDelegateCommand>>();

        /// <summary>
        /// Set by whoever shows the controller.
        /// </summary>
        public IFlowController FlowController { get; set; }

        public abstract IView LoadView();

        protected void RegisterCommand(string name, Func<SyncDelegateCommand> getCommand, Func<SyncDelegateCommand> getCommandAgain)
        {
            _Commands[name] = getCommand;
        }

        /// <summary>
        /// The command registered under name, or null.
        /// </summary>
        public SyncDelegateCommand FindCommand(string name)
        {
            Func<SyncDelegateCommand> getCommand;
            return _Commands.TryGetValue(name, out getCommand) ? getCommand() : null;
        }
    }
}

namespace SolmeTor.Core.Presentation.Commands
{
    public class SyncDelegateCommand
    {
        readonly Action _Execute;

        public SyncDelegateCommand(Action execute)
        {
            _Execute = execute;
        }

        public void Execute()
        {
            _Execute();
        }
    }
}

namespace SolmeTor.Core.Presentation.Services
{
    public interface IPopUpService
    {
        /// <summary>
        /// Shows the controller's view; returns once the pop-up is closed.
        /// </summary>
        void PopUp(AbstractViewController controller, PopUpOptions options);
    }

    public class PopUpOptions
    {
        public bool Collapsible { get; set; }
        public bool EnableDialogClose { get; set; }
        public bool Expandable { get; set; }
        public bool Resizable { get; set; }
        public Size Size { get; set; }
        public string Title { get; set; }
    }
}
