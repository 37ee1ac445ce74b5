/*
 * Asks the server to equip a rune on a hero by sending an EquipRuneRequest with the given hero and
 * rune ids as a blocking EquipRune game command. Nothing here waits for or handles the reply.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities.Rune;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Commands.Server
{
    internal class RuneEquipRequestCommand : Command<long, int>
    {
        public override void Execute(long heroId, int runeId)
        {
            var request = new EquipRuneRequest {HeroId = heroId, RuneId = runeId};

            var transmitter = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            transmitter.Dispatch(GameCommands.EquipRune, request, NetworkRequestTypes.Blocking);
        }
    }
}
