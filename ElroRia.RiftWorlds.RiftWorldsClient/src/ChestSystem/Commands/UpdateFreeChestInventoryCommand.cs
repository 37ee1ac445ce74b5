/*
 * Advances the free chest cooldown as the FreeChestInventory step of
 * BaseChestInventoryUpdateCommand. When the cooldown expires, it sets the next free chest time
 * from the local clock and configuration, and may add one openable chest.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands
{
    internal class UpdateFreeChestInventoryCommand : BaseChestInventoryUpdateCommand<FreeChestInventory, FreeChestInventoryUpdatedSignal>
    {
        #region performing

        protected override FreeChestInventory UpdateChestInventory()
        {
			var freeChestInventory = ModelRegistry.Get<ChestModel>().FreeChestInventory;

			if (freeChestInventory.IsFreeChestOnCooldown)
			{
				var remainingTime = freeChestInventory.FreeChestCooldown;
				if (remainingTime <= 0)
				{
					// The cooldown flag stays set whenever FreeSlots is positive. The next
					// timestamp is the current time, truncated to int, plus the configured
					// interval; for example, 1000 plus an interval of 600 gives 1600.
					freeChestInventory.IsFreeChestOnCooldown = freeChestInventory.FreeSlots > 0;
					freeChestInventory.NextFreeChestTimestamp = (int)ServiceRegistry.Get<TimeService>().CurrentTimestamp + ServiceRegistry.Get<ChestConfigurationService>().GetFreeChestInterval();
					// A chest is added only when the server has reported a free chest timestamp, a
					// flag the server update commands maintain.
					if(freeChestInventory.FreeChestTimestampAvailable)
					{
						freeChestInventory.OpenableChestCount += 1;
					}

					ModelRegistry.Get<ChestModel>().IsOutdated = true;
				}
				else
				{
					// Above ONE_HOUR_IN_SECONDS the next check comes after ONE_MINUTE_IN_SECONDS,
					// otherwise every ONE_SECOND_IN_SECONDS.
					int nextUpdateRateInSeconds = remainingTime > ONE_HOUR_IN_SECONDS ? ONE_MINUTE_IN_SECONDS : ONE_SECOND_IN_SECONDS;
					ScheduleUpdate(nextUpdateRateInSeconds);
				}
			}

			return freeChestInventory;
		}

		#endregion
	}
}
