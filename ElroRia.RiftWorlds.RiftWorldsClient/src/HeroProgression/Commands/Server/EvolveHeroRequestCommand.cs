/*
 * Builds an EvolveHeroRequest from the target hero id and the ids of the heroes consumed as food.
 * It dispatches the request through SendServerMessageSignal under GameCommands.EvolveHero as a
 * blocking request. The config entry maps that same command value to EvolveHeroResponseCommand,
 * which handles the reply.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities.Hero;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Commands.Server
{
    internal class EvolveHeroRequestCommand : Command<long, List<long>>
    {
        /// <summary>
        /// Neither argument is checked here: a null or empty food list goes into the request
        /// unchanged.
        /// </summary>
        public override void Execute(long targetHeroId, List<long> foodHeroIds)
        {
            //Create and send RPC request
            var request = new EvolveHeroRequest()
            {
                TargetHeroId = targetHeroId,
                FoodHeroIds = foodHeroIds
            };
            SendServerMessageSignal signal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            // The GameCommands value is the key the server reply comes back under.
            signal.Dispatch(GameCommands.EvolveHero, request, NetworkRequestTypes.Blocking);
        }
    }
}
