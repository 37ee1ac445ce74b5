/*
 * Declares a public signal type that is dispatched with a single PvPLeaderBoardType argument.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Server
{
    public class PvPLeaderboardDataLoadedSignal : Signal<PvPLeaderBoardType>
    {
    }
}
