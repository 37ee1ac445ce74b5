/*
 * Combat stats exposed as modifiable attribute objects through getters: eight BattleFloatAttribute
 * stats plus one bool attribute.
 */
using ElroRia.RiftWorlds.GeneralUtilities.ModifiableValues;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces
{
    public interface IBattleAttributeOwner
    {
        #region '=== PROPERTIES ==='

        BattleFloatAttribute AttackDamage { get; }
        BattleFloatAttribute AbilityPower { get; }
        BattleFloatAttribute AttackSpeed { get; }
        BattleFloatAttribute CritChance { get; }
        BattleFloatAttribute CritMultiplier { get; }
        BattleFloatAttribute MoveSpeed { get; }
        BattleFloatAttribute Defense { get; }
        BattleFloatAttribute Resistance { get; }
        /// <summary>
        /// The one boolean attribute here, so stun is a flag rather than a scaled value.
        /// </summary>
        BattleBoolAttribute IsStunned { get; }

        #endregion
    }
}
