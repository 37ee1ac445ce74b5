/*
 * Applies an event pushed by the server. When Events content is unlocked, it stores the message's
 * event in the model for that event's type, marks the model updated and dispatches
 * EventsUpdatedSignal for that type.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using Com.Elroria.Riftworlds.Protobuf.Gameevent;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Commands.Server
{
	class AsyncGetEventsResponseCommand : AGameServerMessageCommand<AsyncGameEventsResponse>
	{
		public override void HandleResponse()
		{
			var contentGateService = ServiceRegistry.Get<ContentGateService>();
			// While content is locked, the pushed event is dropped rather than kept for later.
			if (contentGateService.IsContentUnlocked(ContentGateTypes.Events) == false)
			{
				Log.Info(LogCategory.Runtime, "AsyncGetEventsResponseCommand is ignored due to the player level limitation.");
				return;
			}

			var eventService = ServiceRegistry.Get<EventService>();
			EventModel model = eventService.GetEventModel(MessageObject.Event.Type);

			// The model is changed and marked before the signal fires, so listeners see the new
			// data.
			model.AddOrUpdate(MessageObject.Event);
			model.SetUpdated();

			SignalRegistry<GameEventTypes>.Get<EventsUpdatedSignal>().Dispatch(MessageObject.Event.Type);
		}
	}
}
