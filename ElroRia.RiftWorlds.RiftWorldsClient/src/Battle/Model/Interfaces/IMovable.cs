/*
 * Adds UpdatePosition, the setter counterpart to the read-only Position inherited from
 * IBattleHeroEntity.
 */
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces
{
    public interface IMovable : IBattleHeroEntity
    {
        #region '=== PUBLIC METHODS ==='

        void UpdatePosition(RVector3 position);

        #endregion
    }
}
