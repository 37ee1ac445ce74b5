/*
 * Lists the kinds of boolean modifiers used in battle, such as cheat or ultimate.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.ModifiableValues
{
    public enum BattleBoolModifiers
    {
        Cheat,
        Passive,
        Active,
        Ultimate,
        UltimateSkill,
        Local,
    }
}
