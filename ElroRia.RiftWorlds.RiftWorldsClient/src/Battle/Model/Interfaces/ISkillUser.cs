/*
 * Exposes an ISkillRepository through a getter only, so this interface cannot replace it.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces
{
    public interface ISkillUser
    {
        #region '=== PROPERTIES ==='

        ISkillRepository SkillRepository { get; }

        #endregion
    }
}
