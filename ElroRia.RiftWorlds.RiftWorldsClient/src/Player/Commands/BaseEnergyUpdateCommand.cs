/*
 * Recomputes one kind of player energy from elapsed time and broadcasts the result. Subclasses
 * choose the resource type and which of the player's EnergyVO objects to update. Execute returns
 * early before the application is initialized, when there is no player, or when energy is full or
 * has no pending regeneration. Otherwise it credits whole regeneration intervals since the last
 * tick, advances the next-regen timestamp by those intervals, and dispatches the amount and the
 * seconds until the next tick.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Signals;
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Commands
{
    internal abstract class BaseEnergyUpdateCommand : Command
    {
        protected abstract ResourceTypes resourceType { get; }

        protected abstract EnergyVO GetEnergyVO(PlayerVO player);

        public override void Execute()
        {
            ApplicationStateModel appStateModel = ModelRegistry.Get<ApplicationStateModel>();
            if (appStateModel.ApplicationState == ApplicationStates.Initialization ||
                appStateModel.ApplicationState == ApplicationStates.None)
            {
                return;
            }

            EnergyConfigurationService energyConfService = ServiceRegistry.Get<EnergyConfigurationService>();
            PlayerService playerService = ServiceRegistry.Get<PlayerService>();
            PlayerVO player = playerService.GetCurrentPlayer();
            if (player == null)
            {
                return;
            }

            EnergyVO energy = GetEnergyVO(player);
            // A negative timestamp or full energy means no regeneration is pending, so no signal
            // is sent in either case.
            if (energy.TimestampNextRegen < 0 || energy.Amount >= energy.Limit)
            {
                return;
            }

            EnergyConfigurationVO energyConf = ServiceRegistry.Get<EnergyConfigurationService>()
                .GetEnergyConfiguration(energy.EnergyType);
            float regenRate = energyConfService.GetEnergyRegenerationRate(energy.EnergyType);
            long curTimestamp = DateTimeHelper.ToUnixTime(DateTime.UtcNow);
            // The previous tick lies one interval before the next one; regenRate is measured in
            // the same units as the timestamps.
            long lastRegenTimestamp = energy.TimestampNextRegen - (long)regenRate;

            // Calculate amount energy to add
            long timeDiff = curTimestamp - lastRegenTimestamp;
            // Example: next regen 1000 and rate 60 give a last tick of 940; at time 1130 the
            // difference is 190, and floor(190/60) gives 3 ticks. With a RegenerationAmount of 2
            // that adds 6 points and moves next regen to 1180.
            int numRegenerations = (int)Math.Floor(timeDiff / regenRate);
            int pointsToAdd = numRegenerations * energyConf.RegenerationAmount;

            if (pointsToAdd > 0)
            {
                // The cap can discard points, but the timestamp still advances by every counted
                // interval.
                energy.Amount = Math.Min(energy.Amount + pointsToAdd, energy.Limit); // Capped at max
                energy.TimestampNextRegen += (int)(regenRate * numRegenerations);
            }

            // In the example this is 1180 - 1130 = 50; when energy is full, 0 is reported instead.
            float refreshInSecs = energy.TimestampNextRegen - curTimestamp;
            if (energy.Amount == energy.Limit)
            {
                refreshInSecs = 0;
            }

            ResourceUpdatedSignal updateSignal = SignalRegistry<ResourceTypes, int, float>.Get<ResourceUpdatedSignal>();
            updateSignal.Dispatch(resourceType, energy.Amount, refreshInSecs);
        }
    }
}
