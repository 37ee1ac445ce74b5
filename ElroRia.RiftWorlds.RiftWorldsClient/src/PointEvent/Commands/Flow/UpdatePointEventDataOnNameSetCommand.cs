/*
 * Copies the current player's name into the point event model, then dispatches EventsUpdatedSignal
 * for PointEvent. Listeners are notified only after the model already holds the new name.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals;
using PlayerService = ElroRia.RiftWorlds.RiftWorldsClient.Player.Service.PlayerService;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Commands.Flow
{
	public class UpdatePointEventDataOnNameSetCommand : Command
	{
		public override void Execute()
		{
			EventService eventService = ServiceRegistry.Get<EventService>();
			// The command always works on the PointEvent model; no other event type is touched.
			EventModel model = eventService.GetEventModel(GameEventTypes.PointEvent);

			PlayerService playerService = ServiceRegistry.Get<PlayerService>();
			model.UpdatePlayerName(playerService.GetCurrentPlayer().Name);

			SignalRegistry<GameEventTypes>.Get<EventsUpdatedSignal>().Dispatch(GameEventTypes.PointEvent);
		}
	}
}
