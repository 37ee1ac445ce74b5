/*
 * Getters only, with no setters: an InGameId, a Teams side, an RVector3 bar position, a leader
 * flag, and integer stats such as base health, mana cost, star value and level.
 */
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces
{
    public interface IHeroHealthBarData
    {
        #region '=== PROPERTIES ==='

        int InGameId { get; }
        RVector3 HealthBarPosition { get; }
        int BaseHealth { get; }
        int ManaCost { get; }
        int StarValue { get; }
        int Level { get; }
        bool IsLeader { get; }
        Teams Team { get; }

        #endregion
    }
}
