/*
 * Exposes a read-only CostVO price; IUpgradeable declares the same property signature.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api
{
    public interface ISellable
    {
        #region '=== PROPERTIES ==='

        CostVO Price { get; }

        #endregion
    }
}
