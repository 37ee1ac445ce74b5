/*
 * Replaces the client's rune collection with the runes from a GetRuneInventoryDataResponse, then
 * dispatches RuneDataReceivedSignal.
 */
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Commands.Server
{
    internal class RuneDataResponseCommand : AGameServerMessageCommand<GetRuneInventoryDataResponse>
    {
        public override void HandleResponse()
        {
            RuneModel runeModel = ModelRegistry.Get<RuneModel>();
            // Reset comes first so that runes from an earlier load are dropped. If the response
            // has no Runes container, the model ends up empty but the signal is still dispatched.
            runeModel.Reset();

            if (MessageObject.Runes != null)
            {
                for (int i = 0; i < MessageObject.Runes.Runes.Count; i++)
                {
                    runeModel.AddRune(RuneVO.CreateWithProto(MessageObject.Runes.Runes[i]));
                }
            }

            SignalRegistry.Get<RuneDataReceivedSignal>().Dispatch();
        }
    }
}
