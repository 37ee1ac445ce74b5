/*
 * Reacts to a SetHeroAsFavoriteResponse by dispatching HeroSetFavoriteReceivedSignal; the
 * response's contents are not read or stored here.
 */
using Com.Elroria.Riftworlds.Protobuf.Entities.Hero;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Server.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Server.Commands
{
	public class HeroSetFavoriteResponseCommand : AGameServerMessageCommand<SetHeroAsFavoriteResponse>
	{
		public override void HandleResponse()
		{
			var signal = SignalRegistry.Get<HeroSetFavoriteReceivedSignal>();

            signal.Dispatch();
		}
	}
}
