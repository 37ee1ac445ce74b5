/*
 * Looks up prime day configurations by id from whichever IPrimeDayConfigurationProvider the
 * ExternalDependenciesRegistry holds, resolving the provider again on every lookup. A missing id
 * is logged as a warning and returns null, so callers must check the result.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.VOs;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.Services
{
    public class PrimeDayConfigurationService : BaseService
    {
        #region Properties

        private Dictionary<int, PrimeDayConfigurationVO> configurations
        {
            get { return ExternalDependenciesRegistry.Get<IPrimeDayConfigurationProvider>().GetPrimeDayConfigurations(); }
        }

        #endregion

        #region Service methods

        public PrimeDayConfigurationVO GetPrimeDayConfiguration(int id)
        {
            PrimeDayConfigurationVO configuration = null;

            // Unlike the in-game store slot lookup, no fallback object is built: configuration
            // stays null when TryGetValue fails.
            if (!configurations.TryGetValue(id, out configuration))
            {
                Log.Warning(LogCategory.Service, 1, string.Format("[PrimeDayConfigurationService] The prime day with the id  '{0}' could not be found!", id));
            } 

            return configuration;
        }

        #endregion
    }
}
