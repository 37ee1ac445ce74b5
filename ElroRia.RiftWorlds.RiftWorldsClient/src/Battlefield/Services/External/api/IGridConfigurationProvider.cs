/*
 * Exposes the battle grid configuration through a read-only property named after its type.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.api
{
    public interface IGridConfigurationProvider
    {
        #region '=== PROPERTIES ==='

        BattleGridConfigurationVO BattleGridConfigurationVO { get; }

        #endregion
    }
}
