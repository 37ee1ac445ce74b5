/*
 * Where team setup was opened: PvE from the home screen or from battle setup, or PvP.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums
{
    public enum TeamSetupTypes
    {
        PvESetupFromHomeScreen,
        PvESetupFromBattleSetup,
        PvPSetup
    }
}
