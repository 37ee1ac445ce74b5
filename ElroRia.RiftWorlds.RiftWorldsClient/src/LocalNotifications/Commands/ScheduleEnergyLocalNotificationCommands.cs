/*
 * Schedules a notification for the moment PvE or PvP energy will be full again. The shared base
 * class works out that time from the current amount, the limit, the regeneration amount per tick
 * and the regeneration rate. The two subclasses supply only the energy value, its type, the
 * notification id and the texts. When the energy is already at or above its limit, the matching
 * notification is cancelled instead.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Commands
{
    /// <summary>
    /// Template for energy notifications. Execute reads the abstract members, and the abstract
    /// energy getter may be read more than once per run.
    /// </summary>
    internal abstract class BaseEnergyLocalNotificationCommand : Command
    {
        public override void Execute()
        {
            // Only an amount below the limit needs a "full" notification. Amounts equal to or
            // above the limit fall through to cancelling.
            if (energy.Amount < energy.Limit)
            {
                EnergyConfigurationService energyConfigurationService = ServiceRegistry.Get<EnergyConfigurationService>();
                int energyMissing = energy.Limit - energy.Amount;
                // Converts the missing points into regeneration ticks, rounding up. For
                // example, a limit of 10 and an amount of 4 leave 6 missing; with 2 points per
                // tick that makes 3 ticks.
                int energyRegenerationAmount = energyConfigurationService.GetEnergyRegenerationAmount(energyType);
                // The regeneration amount must be positive. A zero amount would throw
                // DivideByZeroException here.
                energyMissing = (energyMissing + energyRegenerationAmount - 1) / energyRegenerationAmount;
                // The first missing tick arrives at TimestampNextRegen, so only the ticks after it
                // are multiplied by the regeneration rate. With 3 ticks and a rate of 60, that
                // gives (3 - 1) * 60 = 120.
                int energyScheduledRegenTime = (int)((energyMissing - 1) * energyConfigurationService.GetEnergyRegenerationRate(energyType));

                int delta = (int)ServiceRegistry.Get<TimeService>().GetDeltaInSeconds(energy.TimestampNextRegen);
                // The result adds the time until the next tick to the time for the later ticks.
                // Continuing the example, a next tick 30 seconds away gives 30 + 120 = 150 seconds
                // until full.
                int secondsUntilEnergyFull = delta + energyScheduledRegenTime;

                ILocalNotificationProvider localNotificationProvider = ExternalDependenciesRegistry.Get<ILocalNotificationProvider>();
                localNotificationProvider.SendIn((int)notificationType, notificationTitle, notificationText, secondsUntilEnergyFull);
            }
            else
            {
                // The energy is full or above its limit, so the pending full-energy notification
                // for this energy type is removed.
                CancelLocalNotificationSignal signal = SignalRegistry<LocalNotificationTypes>
                    .Get<CancelLocalNotificationSignal>();

                signal.Dispatch(notificationType);
            }
        }

        /// <summary>
        /// Each subclass reads the current player's energy value from PlayerService every time this
        /// getter runs.
        /// </summary>
        protected abstract EnergyVO energy { get; }
        protected abstract EnergyTypes energyType { get; }
        protected abstract LocalNotificationTypes notificationType { get; }
        protected abstract LocalizableText notificationTitle { get; }
        protected abstract LocalizableText notificationText { get; }
    }

    /// <summary>
    /// Uses PvE energy with the PvEEnergyFull id and its own title and message keys.
    /// </summary>
    internal class SchedulePvEEnergyLocalNotificationCommand : BaseEnergyLocalNotificationCommand
    {
        protected override EnergyVO energy
        {
            get { return ServiceRegistry.Get<PlayerService>().GetCurrentPlayer().PveEnergyVO; }
        }

        protected override EnergyTypes energyType
        {
            get { return EnergyTypes.PvEEnergy; }
        }

        protected override LocalNotificationTypes notificationType
        {
            get { return LocalNotificationTypes.PvEEnergyFull; }
        }

        protected override LocalizableText notificationTitle
        {
            get { return NotificationTitle; }
        }

        protected override LocalizableText notificationText
        {
            get { return NotificationMessage; }
        }

        private static readonly LocalizableText NotificationTitle = new LocalizableText(
            "local_notification_title_pveenergyfull");

        private static readonly LocalizableText NotificationMessage = new LocalizableText(
            "local_notification_message_pveenergyfull");
    }

    /// <summary>
    /// Uses PvP energy with the PvPEnergyFull id, so its notification is scheduled and cancelled
    /// apart from the PvE one.
    /// </summary>
    internal class SchedulePvPEnergyLocalNotificationCommand : BaseEnergyLocalNotificationCommand
    {
        protected override EnergyVO energy
        {
            get { return ServiceRegistry.Get<PlayerService>().GetCurrentPlayer().PvpEnergyVO; }
        }

        protected override EnergyTypes energyType
        {
            get { return EnergyTypes.PvPEnergy; }
        }

        protected override LocalNotificationTypes notificationType
        {
            get { return LocalNotificationTypes.PvPEnergyFull; }
        }

        protected override LocalizableText notificationTitle
        {
            get { return NotificationTitle; }
        }

        protected override LocalizableText notificationText
        {
            get { return NotificationMessage; }
        }

        private static readonly LocalizableText NotificationTitle = new LocalizableText(
            "local_notification_title_pvpenergyfull");

        private static readonly LocalizableText NotificationMessage = new LocalizableText(
            "local_notification_message_pvpenergyfull");
    }
}
