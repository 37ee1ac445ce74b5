/*
 * Implements the notification provider with empty methods, so scheduling and cancelling through it
 * have no effect.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Services.External.impl
{
    public class DummyLocalNotificationProvider : ExternalService, ILocalNotificationProvider
    {
        public void SendIn(int id, LocalizableText title, LocalizableText message, int seconds) { }

        public void CancelNotification(int id)
        {
        }

        public void CancelAllNotifications()
        {
        }
    }
}
