/*
 * The two actions a rune operation context can ask for.
 */
namespace ElroRia.RiftWorlds.MetaLoop.HeroDetails.Runes
{
    public enum RuneOperationType
    {
        Equip,
        Sell
    }
}
