/*
 * A read-only CostVO price and upgrade flag; a class implementing ISellable as well can serve both
 * with one Price.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api
{
    public interface IUpgradeable
    {
        #region '=== PROPERTIES ==='

        CostVO Price { get; }

        bool IsUpgradeable { get; }

        #endregion
    }
}
