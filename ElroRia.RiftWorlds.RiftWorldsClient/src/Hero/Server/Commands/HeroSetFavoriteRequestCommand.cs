/*
 * Packs a hero id and a bool into a SetHeroAsFavoriteRequest and sends it through
 * SendServerMessageSignal as a blocking SetHeroAsFavorite message. The bool is forwarded unchanged
 * as SetFlag.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using Com.Elroria.Riftworlds.Protobuf.Entities.Hero;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Server.Commands
{
	public class HeroSetFavoriteRequestCommand : Command<long, bool>
	{
		public override void Execute( long heroId, bool setFlag )
		{
			var request = new SetHeroAsFavoriteRequest()
			{
				HeroId = heroId,
				SetFlag = setFlag
			};

			var signal = SignalRegistry.Get<SendServerMessageSignal>();
			signal.Dispatch( GameCommands.SetHeroAsFavorite, request, NetworkRequestTypes.Blocking );
		}
	}
}
