/*
 * Ten content gate kinds with implicit values, so inserting a member shifts every later value.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers
{
    public enum ContentGateTypes
    {
        PvP,
        PrimeActivation,
        Runes,
        Alliances,
        HeroUpgrade,
        RuneSell,
        DailyDungeon,
        Chests,
        News,
        Events
    }
}
