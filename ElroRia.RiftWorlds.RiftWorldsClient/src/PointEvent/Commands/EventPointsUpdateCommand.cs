/*
 * Shows a toast when an event's points change. It finds the event through EventService by type and
 * id, fetches the event's configuration by its ConfigId, and dispatches a ShowToastPopupSignal of
 * type PointEventPointsReceived.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.ToastPopup.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.ToastPopup.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.External;
	
namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Commands
{
	public class EventPointsUpdateCommand : Command<GameEventTypes, int, int>
	{
		public override void Execute(GameEventTypes eventType, int eventId, int newPointAmount)
		{
			EventService eventService = ServiceRegistry.Get<EventService>();
			EventModel eventModel = eventService.GetEventModel(eventType);
			VOs.EventVO eventVO = eventModel.GetEvent(eventId);
			
			var localization = ExternalDependenciesRegistry.Get<ILocalizationProvider>();

			PointEventConfigurationService configurationService = ServiceRegistry.Get<PointEventConfigurationService>();
			// For an unknown ConfigId the configuration service returns its placeholder, so the
			// toast then shows the localized text for InvalidPointEvent.
			EventConfigurationVO configuration = configurationService.GetEventConfiguration(eventVO.ConfigId);

			var title = new LocalizableText("pointevent_feedback_title");
			title.Add(" ");

			// The event title is resolved to a string through the localization provider when the
			// toast is built, and the points amount is passed as its decimal string, so an amount
			// of 30 becomes the argument "30".
			var data = new ToastPopupDataVO
			{
				Type = ToastPopupTypes.PointEventPointsReceived,
				Title = title,
				Text = new LocalizableText("pointevent_feedback_points_received", localization.Text(configuration.EventTitle), newPointAmount.ToString())
			};

			SignalRegistry<ToastPopupDataVO>.Get<ShowToastPopupSignal>().Dispatch(data);
		}
	}
}
