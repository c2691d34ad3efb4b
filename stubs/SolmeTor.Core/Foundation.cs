// Stand-in for the maker's core framework, which cannot be had: events, results, views, threads.
using System;
using System.Threading;

namespace SolmeTor.Core.Extensions
{
    public static class EventHandlerExtensions
    {
        /// <summary>
        /// Calls every subscriber; does nothing when none is subscribed. The stand-in has no main
        /// loop to return to, so onMainThread is ignored and both forms raise on the calling thread.
        /// </summary>
        public static void Raise<T>(this EventHandler<T> handler, object sender, T args, bool onMainThread = false)
        {
            if (handler != null)
                handler(sender, args);
        }
    }
}

namespace SolmeTor.Core.Foundation.Models
{
    public enum ResultType { Success, Failure, Error }

    public class ResultEventArgs<TRequest, TResult> : EventArgs
    {
        public ResultEventArgs(TRequest request, TResult result)
        {
            Request = request;
            Result = result;
        }

        public TRequest Request { get; private set; }
        public TResult Result { get; private set; }
    }
}

namespace SolmeTor.Core.Foundation.Views
{
    public interface IView
    { }
}

namespace SolmeTor.Core.Helpers
{
    public static class ThreadHelper
    {
        public static void InvokeOnBackgroundThread(Action action)
        {
            ThreadPool.QueueUserWorkItem(state => action());
        }
    }
}
