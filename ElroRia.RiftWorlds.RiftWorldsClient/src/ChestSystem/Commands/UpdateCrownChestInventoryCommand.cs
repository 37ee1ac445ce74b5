/*
 * Advances the crown chest cooldown as the CrownChestInventory step of
 * BaseChestInventoryUpdateCommand. While the cooldown runs, the next check is rescheduled; once it
 * ends, the crown chest may become available.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands
{
    internal class UpdateCrownChestInventoryCommand : BaseChestInventoryUpdateCommand<CrownChestInventory, CrownChestInventoryUpdatedSignal>
    {
        #region performing

        protected override CrownChestInventory UpdateChestInventory()
        {
			var crownChestInventory = ModelRegistry.Get<ChestModel>().CrownChestInventory;

			if (crownChestInventory.IsCrownChestOnCooldown)
			{
				var remainingTime = crownChestInventory.CrownChestCooldown;
				// When the cooldown has run out, it always ends and the model is flagged outdated.
				// The chest becomes available only if CrownPoints equals RequiredCrownPoints
				// exactly. With CrownPoints above the requirement, the available flag is left as
				// it was.
				if (remainingTime <= 0)
				{
					crownChestInventory.IsCrownChestOnCooldown = false;
					if (crownChestInventory.CrownPoints == crownChestInventory.RequiredCrownPoints)
					{
						crownChestInventory.IsCrownChestAvailable = true;
					}

					ModelRegistry.Get<ChestModel>().IsOutdated = true;
				}
				else
				{
					// This is the same interval choice as the other inventories: above
					// ONE_HOUR_IN_SECONDS the next check comes after ONE_MINUTE_IN_SECONDS,
					// otherwise every ONE_SECOND_IN_SECONDS.
					int nextUpdateRateInSeconds = remainingTime > ONE_HOUR_IN_SECONDS ? ONE_MINUTE_IN_SECONDS : ONE_SECOND_IN_SECONDS;
					ScheduleUpdate(nextUpdateRateInSeconds);
				}
			}

			return crownChestInventory;
		}

		#endregion
	}
}
