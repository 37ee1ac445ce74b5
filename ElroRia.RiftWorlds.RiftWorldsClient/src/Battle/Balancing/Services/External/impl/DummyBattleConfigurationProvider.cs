/*
 * Battle configuration provider that returns an empty read-only list on each call, so a
 * BattleEntityService that uses it knows no battles and answers every id with the invalid battle.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services.External.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services.External.impl
{
    public class DummyBattleConfigurationProvider : ExternalService, IBattleConfigurationProvider
    {
        public IReadyOnlyList<BattleConfigurationVO> GetBattles()
        {
            return new BattleConfigurationVO[] { }.AsReadOnly();
        }
    }
}
