/*
 * Builds a PowerUpHeroRequest from the target hero id and the food hero ids. It sends the request
 * as a blocking message under GameCommands.PowerUpHero. The config entry routes that command's
 * reply to PowerUpHeroResponseCommand.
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
    internal class PowerUpHeroRequestCommand : Command<long, List<long>>
    {
        /// <summary>
        /// No validation happens here, so the food list is placed in the request exactly as given,
        /// even if it is empty.
        /// </summary>
        public override void Execute(long targetHeroId, List<long> foodHeroIds)
        {
            //Create and send RPC request
            var request = new PowerUpHeroRequest()
            {
                TargetHeroId = targetHeroId,
                FoodHeroIds = foodHeroIds
            };
            SendServerMessageSignal signal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            // Same send path as the evolve request; only the command value and the request type
            // differ.
            signal.Dispatch(GameCommands.PowerUpHero, request, NetworkRequestTypes.Blocking);
        }
    }
}
