/*
 * Extends IBattleHeroEntity with the HeroHealthChangedVO of the last attack received.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces
{
    public interface ITarget : IBattleHeroEntity
    {
        #region '=== PROPERTIES ==='

        HeroHealthChangedVO LastReceivedAttack { get; }

        #endregion
    }
}
