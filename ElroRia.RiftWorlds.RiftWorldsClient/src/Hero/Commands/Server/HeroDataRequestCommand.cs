/*
 * Sends the given hero ids to the server as a blocking GetHeroData request through the shared
 * server-message signal. HeroDataResponseCommand, which is mapped to the same game command, stores
 * the reply.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using Com.Elroria.Riftworlds.Protobuf;
using SilentOrbit.ProtocolBuffers;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using Com.Elroria.Riftworlds.Protobuf.Entities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Commands.Server
{
  class HeroDataRequestCommand : Command<InternalList<long>>
  {
    public override void Execute(InternalList<long> heroIds)
    {
      var request = new GetHeroDataRequest();
      // The request's HeroIds field is filled from ToList, which converts the InternalList passed
      // in through the signal.
      request.HeroIds = heroIds.ToList();

      var signal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
      signal.Dispatch(GameCommands.GetHeroData, request, NetworkRequestTypes.Blocking);
    }
  }
}
