/*
 * Schedules the "new store items" notification to fire when the in-game store next refreshes. It
 * runs each time store data arrives from the server. Sending again under the same
 * MarketItemsRefreshed id is how a new refresh time is meant to replace the old one.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Commands
{
    internal class CreateInGameStoreLocalNotificationsCommand : Command
    {
        public override void Execute()
        {
            ILocalNotificationProvider localNotificationProvider = ExternalDependenciesRegistry.Get<ILocalNotificationProvider>();

            InGameStoreModel inGameStoreModel = ModelRegistry.Get<InGameStoreModel>();
            // Gets the seconds from now until the store's refresh timestamp and casts them to int,
            // which drops any fraction. There is no check here for a time that has already passed,
            // so a zero or negative value goes straight to SendIn.
            int secondsTillMarket = (int)ServiceRegistry.Get<TimeService>().GetDeltaInSeconds(inGameStoreModel.InGameStore.NextRefreshTimestamp);

            localNotificationProvider.SendIn((int) LocalNotificationTypes.MarketItemsRefreshed,
                NotificationTitle, NotificationText, secondsTillMarket);
        }

        /// <summary>
        /// The title and message keys are static and shared by every run. Only the delay changes
        /// from one call to the next.
        /// </summary>
        private static readonly LocalizableText NotificationTitle = new LocalizableText(
            "local_notification_title_newstoreitems");

        private static readonly LocalizableText NotificationText = new LocalizableText(
            "local_notification_message_newstoreitems");
    }
}
