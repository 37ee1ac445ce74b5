/*
 * Sends a SellRuneRequest for a rune as a blocking GameCommands.SellRune message. The rune is
 * first stored as RuneService.ContextRune so that RuneSellResponseCommand knows which rune the
 * reply belongs to.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities.Rune;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Commands.Server
{
    class RuneSellRequestCommand : Command<int, int>
    {
        public override void Execute(int runeId, int pveBattleId)
        {
            // This has to happen before dispatch, because the response handler reads ContextRune
            // rather than a rune id from the reply.
            ServiceRegistry.Get<Service.RuneService>().ContextRune = ServiceRegistry.Get<Service.RuneService>().GetRuneFromId(runeId);
            var request = new SellRuneRequest()
            {
                RuneId = runeId
            };

            // A negative battle id means no PvE battle, and then BattleId is left unset in the
            // request. For example, -1 leaves it out, while 0 or above is sent.
            if (pveBattleId >= 0)
            {
                request.BattleId = pveBattleId;
            }

            SendServerMessageSignal sm = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            sm.Dispatch(GameCommands.SellRune, request, NetworkRequestTypes.Blocking);
        }
    }
}
