/*
 * Schedules a notification by int id with a localizable title and message after a number of
 * seconds, and cancels one id or all of them.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Services.External.api
{
    public interface ILocalNotificationProvider
    {
        #region '=== PUBLIC METHODS ==='

        void SendIn(int id, LocalizableText title, LocalizableText message, int seconds);
        void CancelNotification(int id);
        void CancelAllNotifications();

        #endregion
    }
}
