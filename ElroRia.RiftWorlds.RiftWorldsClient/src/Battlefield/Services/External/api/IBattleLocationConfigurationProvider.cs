/*
 * One call that returns battle location configurations as a BattleLocationConfigurationVO array.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.api
{
    public interface IBattleLocationConfigurationProvider
    {
        #region '=== PUBLIC METHODS ==='

        BattleLocationConfigurationVO[] LoadBattleLocations();

        #endregion
    }
}
