/*
 * Keeps one service instance per type in a static dictionary that every caller shares: Bind
 * registers an instance, Get looks it up by type and UnBind drops it.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using System;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.Communication
{
    public static class ServiceRegistry
    {
        static Dictionary<Type, BaseService> serviceMap;
        
        static ServiceRegistry()
        {
            serviceMap = new Dictionary<Type, BaseService>();
        }

        /// <summary>
        /// The key is the instance's runtime type, not T, so Get and UnBind only match the concrete
        /// class. A duplicate type or a null service throws here; only a warning is logged, and any
        /// earlier entry stays.
        /// </summary>
        public static void Bind<T>(T service) where T : BaseService
        {
            try
            {
                serviceMap.Add(service.GetType(), (BaseService)service);
            }
            catch (Exception ex)
            {
                Log.Warning(LogCategory.Framework, 1, ex.Message);
            }
        }

        public static void UnBind<T>() where T : BaseService
        {
            serviceMap.Remove(typeof(T));
        }

        public static Z Get<Z>() where Z : BaseService
        {
            BaseService service = null;
            if (serviceMap.TryGetValue(typeof (Z), out service))
            {
                return service as Z;
            }

            // Returns null when nothing is bound under exactly Z.
            return default(Z);
        }
    }
}
