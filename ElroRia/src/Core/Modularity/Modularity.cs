using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// The services of the core modules (payment, ...), one per interface.
    /// </summary>
    public static class Modularity
    {
        private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public static void RegisterService<T>(T service)
        {
            services[typeof(T)] = service;
        }

        /// <summary>
        /// The registered service of type T, or null.
        /// </summary>
        public static T GetService<T>()
        {
            object service;
            return services.TryGetValue(typeof(T), out service) ? (T)service : default(T);
        }
    }
}
