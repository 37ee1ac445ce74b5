/*
 * Advances the timer of the chest being unlocked, as the ChestInventory step of
 * BaseChestInventoryUpdateCommand. The inventory is returned whether or not anything changed.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands
{
    internal class UpdateChestInventoryCommand : BaseChestInventoryUpdateCommand<ChestInventory, ChestInventoryUpdatedSignal>
    {
        #region performing

        protected override ChestInventory UpdateChestInventory()
        {
			var chestInventory = ModelRegistry.Get<ChestModel>().ChestInventory;

			if (chestInventory.IsUnlockingChest)
			{
				var remainingTime = chestInventory.UnlockingChest.RemainingUnlockDuration;
				// At zero or below, the chest's state becomes Unlocked, it leaves the unlocking
				// slot, and the model is flagged outdated. No further update is scheduled.
				if (remainingTime <= 0)
				{
					chestInventory.UnlockingChest.ChestVo.State = Helpers.ChestStates.Unlocked;
					chestInventory.UnlockingChest = null;
					ModelRegistry.Get<ChestModel>().IsOutdated = true;
				}
				else
				{
					// Remaining time above ONE_HOUR_IN_SECONDS schedules the next check after
					// ONE_MINUTE_IN_SECONDS. Anything less polls every ONE_SECOND_IN_SECONDS.
					int nextUpdateRateInSeconds = remainingTime > ONE_HOUR_IN_SECONDS ? ONE_MINUTE_IN_SECONDS : ONE_SECOND_IN_SECONDS;
					ScheduleUpdate(nextUpdateRateInSeconds);
				}
			}

			return chestInventory;
		}

		#endregion
	}
}
