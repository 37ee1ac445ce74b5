/*
 * Handles the server's reply to a cheat request. It first raises the argument-less
 * CheatResponseSignal, then passes the received SendCheatResponse on through
 * DungeonCheatResponseSignal.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Basic;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Console.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Console.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Console.Commands.Server
{
    internal class CheatResponseCommand : AGameServerMessageCommand<SendCheatResponse>
    {
         public override void HandleResponse()
        {
            SignalRegistry.Get<CheatResponseSignal>().Dispatch();
            // MessageObject is the response message held by the base command, forwarded unchanged
            // to the dungeon-specific handler.
            SignalRegistry<SendCheatResponse>.Get<DungeonCheatResponseSignal>().Dispatch(MessageObject);
        }
    }
}
