/*
 * Decides how to refresh events of one type. When Events content is locked, it only logs. When the
 * model for that type is valid, it dispatches EventsUpdatedSignal right away; otherwise it
 * dispatches GetEventsRequestSignal so the events are fetched.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals.Server;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using PlayerService = ElroRia.RiftWorlds.RiftWorldsClient.Player.Service.PlayerService;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Commands.Flow
{
	public class GetEventsCommand : Command<GameEventTypes>
	{
		public override void Execute(GameEventTypes eventType)
		{
			var contentGateService = ServiceRegistry.Get<ContentGateService>();
			// The content gate is checked first, so a locked player triggers neither a server
			// request nor an update signal.
			if (contentGateService.IsContentUnlocked(ContentGateTypes.Events) == false)
			{
				Log.Info(LogCategory.Runtime, "Point events request is ignored due to the player level limitation.");
				return;
			}

			var eventService = ServiceRegistry.Get<EventService>();
			EventModel model = eventService.GetEventModel(eventType);

			if (model.IsValid())
			{
				// A valid model is reported as updated without contacting the server.
				SignalRegistry<GameEventTypes>.Get<EventsUpdatedSignal>().Dispatch(eventType);
			}
			else
			{
				SignalRegistry<GameEventTypes>.Get<GetEventsRequestSignal>().Dispatch(eventType);
			}
		}
	}
}
