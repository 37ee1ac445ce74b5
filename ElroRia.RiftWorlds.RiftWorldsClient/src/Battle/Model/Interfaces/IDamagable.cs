/*
 * Health and invincibility are modifiable attributes, IsAlive is a plain bool, and Die takes no
 * arguments and returns nothing.
 */
using ElroRia.RiftWorlds.GeneralUtilities.ModifiableValues;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces
{
    public interface IDamagable
    {
        #region '=== PROPERTIES ==='

        BattleFloatAttribute Health { get; }
        bool IsAlive { get; }
        BattleBoolAttribute IsInvincible { get; }

        #endregion

        #region '=== PUBLIC METHODS ==='

        void Die();

        #endregion
    }
}
