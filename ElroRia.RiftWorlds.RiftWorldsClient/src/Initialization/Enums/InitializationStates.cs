/*
 * Startup phases with implicit values from Unknown as 0 to Completed as 13, so any code that
 * compares states numerically depends on this order.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums
{
    public enum InitializationStates
    {
        Unknown,
        CheckingVersion,
        LoggingIn,
        LoadingPlayerData,
        DownloadingContent,
        LoadingLocalContent,
        LoadingHeroData,
        LoadingRuneData,
        LoadingTeamData,
        LoadingPveProgressData,
        LoadingDungeonProgressData,
        LoadingPvpProgressData,
        LoadingShopData,
        Completed
    }
}
