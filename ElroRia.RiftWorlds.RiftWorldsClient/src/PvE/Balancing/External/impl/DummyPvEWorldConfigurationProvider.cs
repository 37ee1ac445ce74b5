/*
 * Supplies an empty read-only list of PvE world configurations through the provider interface that
 * PvEWorldsService queries on first use.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.External.impl
{
    public class DummyPvEWorldConfigurationProvider : ExternalService, IPvEWorldConfigurationProvider
    {
        public IReadyOnlyList<PvEWorldConfigurationVO> GetPvEWorlds()
        {
            return new PvEWorldConfigurationVO[0].AsReadOnly();
        }
    }
}
