/*
 * Read-only balancing view pairing a numeric ConfigurationId with its HeroConfigurationVO, plus a
 * prefab path and an int base health.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces
{
    public interface IBalanceEntity
    {
        #region '=== PROPERTIES ==='

        int ConfigurationId { get; }
        string PrefabPath { get; }
        HeroConfigurationVO Configuration { get; }
        int BaseHealth { get; }

        #endregion
    }
}
