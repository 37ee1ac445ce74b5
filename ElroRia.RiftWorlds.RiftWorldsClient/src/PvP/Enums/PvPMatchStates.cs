/*
 * Stages of a PvP match; Undefined is zero, so an unset value reads as Undefined.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums
{
    public enum PvPMatchStates
    {
        Undefined,
        RequestingMatchData,
        MatchmakingDataReceived,
        MatchmakingDataRequestFailed,
        MatchStarted,
        MatchFinished
    }
}
