/*
 * Stores each hero in a GetHeroData reply into HeroModel with one AddWithProto call per entry,
 * then dispatches HeroDataReceivedSignal.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using Com.Elroria.Riftworlds.Protobuf.Entities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Commands.Server
{
  class HeroDataResponseCommand : AGameServerMessageCommand<GetHeroDataResponse>
  {
    public override void HandleResponse()
    {
      // When the hero list is null the model is left untouched, yet HeroDataReceivedSignal still
      // fires, so listeners are notified even when nothing was added.
      if (MessageObject.Heroes != null)
      {
        var heroModel = ModelRegistry.Get<HeroModel>();

        for (var i = 0; i < MessageObject.Heroes.Count; i++)
        {
          // A hero that is already stored is not replaced; AddWithProto logs a warning and keeps
          // the earlier entry.
          heroModel.AddWithProto(MessageObject.Heroes[i]);
        }
      }

      SignalRegistry.Get<HeroDataReceivedSignal>().Dispatch();
    }
  }
}
