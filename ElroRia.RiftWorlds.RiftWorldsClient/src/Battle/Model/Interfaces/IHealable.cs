/*
 * Single-method contract: Revive takes a float amount and returns nothing.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces
{
    public interface IHealable
    {
        #region '=== PUBLIC METHODS ==='

        void Revive(float amount);

        #endregion
    }
}
