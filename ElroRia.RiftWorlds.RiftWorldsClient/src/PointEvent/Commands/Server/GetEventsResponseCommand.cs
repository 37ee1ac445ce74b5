/*
 * Stores every event in a GetGameEventsResponse in the model for its type. It then marks each
 * touched model updated and dispatches one EventsUpdatedSignal per model.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using Com.Elroria.Riftworlds.Protobuf.Gameevent;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Commands.Server
{
	class GetEventsResponseCommand : AGameServerMessageCommand<GetGameEventsResponse>
	{
		public override void HandleResponse()
		{
			EventModel pointEventModel = null;
			// The set removes duplicate models while the list keeps first-seen order, so events of
			// types A, A, B give one signal for A and then one for B.
			HashSet<EventModel> updatedEventModels = new HashSet<EventModel>();
			List<EventModel> updateList = new List<EventModel>();
			// No content gate is checked here, and an empty response dispatches nothing.
			for(var i = 0; i < MessageObject.Events.Count; ++i)
			{
				pointEventModel = ServiceRegistry.Get<EventService>().GetEventModel(MessageObject.Events[i].Type);
				pointEventModel.AddOrUpdate(MessageObject.Events[i]);

				if (updatedEventModels.Add(pointEventModel))
				{
					updateList.Add(pointEventModel);
				}
			}

			for (int i = 0; i < updateList.Count; i++)
			{
				updateList[i].SetUpdated();

				SignalRegistry<GameEventTypes>.Get<EventsUpdatedSignal>().Dispatch(updateList[i].Type);
			}
		}
	}
}
