/*
 * Supplies in-game store configuration that is always empty: each call returns a new empty slot
 * dictionary or a new store configuration whose four int fields keep their default of zero.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl
{
    public class DummyInGameStoreConfigurationProvider : ExternalService, IInGameStoreConfigurationProvider
    {
        /// <summary>
        /// A fresh dictionary is made on each call, so a caller that adds entries to it changes
        /// nothing for later callers.
        /// </summary>
        public Dictionary<int, InGameStoreSlotConfigurationVO> GetSlotsConfigurations()
        {
            return new Dictionary<int , InGameStoreSlotConfigurationVO>();
        }

        public InGameStoreConfigurationVO GetStoreConfiguration()
        {
            return new InGameStoreConfigurationVO();
        }
    }
}
