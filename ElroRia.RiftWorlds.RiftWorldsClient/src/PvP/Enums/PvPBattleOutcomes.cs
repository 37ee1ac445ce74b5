/*
 * Possible results of a PvP battle; Unknown is the default zero value.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums
{
    public enum PvPBattleOutcomes
    {
        Unknown,
        Won,
        Lost,
        Quit
    }
}
