/*
 * Applies point deltas pushed by the server to the point event model. After the content gate and
 * an initialization check, each delta updates the current player's rank on its event and
 * dispatches EventPointsUpdatedSignal with the points gained.
 */
using Com.Elroria.Riftworlds.Protobuf.Async;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.VOs;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Commands.Server
{
	class AsyncPointEventUpdatedResponseCommand : AGameServerMessageCommand<AsyncPointEventUpdatedResponse>
	{
		public override void HandleResponse()
		{
			var contentGateService = ServiceRegistry.Get<ContentGateService>();
			if (contentGateService.IsContentUnlocked(ContentGateTypes.Events) == false)
			{
				Log.Info(LogCategory.Runtime, "AsyncPointEventUpdatedResponseCommand is ignored due to the player level limitation.");
				return;
			}

			var eventService = ServiceRegistry.Get<EventService>();
			EventModel model = eventService.GetEventModel(GameEventTypes.PointEvent);

			// Until the model is initialized, every delta in the message is skipped and only a
			// trace log is written.
			if (!model.IsInitialized)
			{
				Log.Trace(LogCategory.ServerSync, "Skipping point event points amount update because point event data was not loaded yet!");
				return;
			}

			for (var i = 0; i < MessageObject.Deltas.Count; ++i)
			{
				PointEventDeltaUpdateProto deltaProto = MessageObject.Deltas[i];
				EventVO eventVO = model.GetEvent(deltaProto.EventId);
				// The old amount is read before UpdateCurrentPlayerRank so that the difference can
				// be formed.
				int oldPoints = eventVO.CurrentRank.Amount;
				eventVO.UpdateCurrentPlayerRank(deltaProto.MyRank);

				// The third argument is new points minus old: an old amount of 120 with a new rank
				// point of 150 dispatches 30. One signal goes out for each delta.
				SignalRegistry<GameEventTypes, int, int>.Get<EventPointsUpdatedSignal>().Dispatch(GameEventTypes.PointEvent, eventVO.Id, (int)deltaProto.MyRank.Point - oldPoints);
			}
		}
	}
}
