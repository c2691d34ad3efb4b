// Stand-in for the maker's core framework, which cannot be had: the service registry.
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace SolmeTor.Core.Services
{
    /// <summary>
    /// Keeps one service per type, registered by the application.
    /// </summary>
    public static class ServiceLocator
    {
        static readonly ConcurrentDictionary<Type, object> _Services = new ConcurrentDictionary<Type, object>();

        public static void RegisterService<T>(T service) where T : class
        {
            _Services[typeof(T)] = service;
        }

        /// <summary>
        /// Null for a type never registered.
        /// </summary>
        public static T ResolveService<T>() where T : class
        {
            object service;
            return _Services.TryGetValue(typeof(T), out service) ? (T)service : null;
        }
    }

    public interface IDialogService
    {
        /// <summary>
        /// Shows the message; completes when the dialog is dismissed. cancel may be null.
        /// </summary>
        Task ShowDialogAsync(string title, string message, string accept, string cancel);
    }
}
