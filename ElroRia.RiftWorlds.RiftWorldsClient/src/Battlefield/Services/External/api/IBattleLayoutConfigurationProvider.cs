/*
 * One call that returns battle layouts as a BattleLayoutVO array.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.api
{
    public interface IBattleLayoutConfigurationProvider
    {
        #region '=== PUBLIC METHODS ==='

        BattleLayoutVO[] LoadBattleLayouts();

        #endregion
    }
}
