/*
 * Looks up prime day configurations by id from the prime day configuration provider in the
 * external dependency registry. The provider is asked again on every lookup. An unknown id logs an
 * error and yields null.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using System.Collections.Generic;

using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services
{
    public class PrimeDayConfigurationService : BaseService
    {
        private Dictionary<int, PrimeDayConfigurationVO> configurations
        {
            get
            {
                return ExternalDependenciesRegistry.Get<IPrimeDayConfigurationProvider>().GetPrimeDayConfigurations();
            }
        }

        public PrimeDayConfigurationVO GetPrimeDayConfiguration(int id)
        {
            PrimeDayConfigurationVO config = null;
            // The configurations property is read once here, so one lookup makes exactly one
            // provider call.
            if (!configurations.TryGetValue(id, out config))
            {
                Log.Error(LogCategory.ServiceLayer, 1,
                    string.Format("[PrimeDayConfigurationService] THe prime day with the id  '{0}' could not be found!",
                                  id));
            }
            // Null on a miss, so callers must check the result.
            return config;
        }
    }
}
