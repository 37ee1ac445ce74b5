/*
 * Builds a PowerUpRuneRequest from a rune id, a hero id and a guaranteed flag, and sends it to the
 * server as a blocking GameCommands.PowerUpRune message. The server's answer is handled separately
 * by RunePowerupResponseCommand.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities.Rune;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Commands.Server
{
    class RunePowerupRequestCommand : Command<int, long, bool>
    {
        public override void Execute(int runeId, long heroId, bool guaranteed)
        {
            var request = new PowerUpRuneRequest()
            {
                HeroId = heroId,
                RuneId = runeId,
                IsGuaranteed = guaranteed
            };

            SendServerMessageSignal sm = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            // The blocking request type is passed on to the sending side. This command does not
            // wait for or read the reply itself.
            sm.Dispatch(GameCommands.PowerUpRune, request, NetworkRequestTypes.Blocking);
        }
    }
}
