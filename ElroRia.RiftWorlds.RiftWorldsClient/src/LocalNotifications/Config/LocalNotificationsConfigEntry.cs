/*
 * Wires signals to the local notification commands. Three external signals, for chest model
 * updates, settings updates and store data, start the top-level commands. Five schedule signals
 * and two cancel signals connect those commands to the individual schedulers and cancellers.
 */
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Internal;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Settings.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Config
{
    internal class LocalNotificationsConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            OnChestModelUpdatedSignal onChestModelUpdatedSignal = SignalRegistry.Get<OnChestModelUpdatedSignal>();
            // Each chest model update runs the gate check and the three chest schedule dispatches
            // in CreateChestLocalNotificationsCommand.
            SignalRegistry.Bind(onChestModelUpdatedSignal, new CreateChestLocalNotificationsCommand());

            SettingsUpdatedSignal settingsUpdatedSignal =
                SignalRegistry.Get<SettingsUpdatedSignal>();
            SignalRegistry.Bind(settingsUpdatedSignal, new SettingsChangedLocalNotificationsCommand());

            InGameStoreDataReceivedSignal inGameStoreDataReceivedSignal = SignalRegistry.Get<InGameStoreDataReceivedSignal>();
            SignalRegistry.Bind(inGameStoreDataReceivedSignal, new CreateInGameStoreLocalNotificationsCommand());

            // The schedule signals are bound as new instances here, unlike the first three, which
            // are fetched with Get before binding.
            SignalRegistry.Bind(new ScheduleFreeChestLocalNotificationSignal(), new ScheduleFreeChestLocalNotificationCommand());
            SignalRegistry.Bind(new ScheduleChestLocalNotificationSignal(), new ScheduleChestLocalNotificationCommand());
            SignalRegistry.Bind(new ScheduleCrownChestLocalNotificationSignal(), new ScheduleCrownChestLocalNotificationCommand());
            SignalRegistry.Bind(new SchedulePvEEnergyLocalNotificationSignal(), new SchedulePvEEnergyLocalNotificationCommand());
            SignalRegistry.Bind(new SchedulePvPEnergyLocalNotificationSignal(), new SchedulePvPEnergyLocalNotificationCommand());

            SignalRegistry.Bind(new CancelAllLocalNotificationsSignal(), new CancelAllLocalNotificationsCommand());

            // The single-cancel signal carries a LocalNotificationTypes argument, so it is bound
            // through the typed registry. The schedule commands fetch it from that same typed
            // registry.
            SignalRegistry<LocalNotificationTypes>.Bind(new CancelLocalNotificationSignal(), new CancelLocalNotificationCommand());
        }
    }
}
