/*
 * Starts unlocking a chest. Because the inventory tracks a single unlocking chest, a busy slot
 * routes the requested id to the confirmation popup instead of sending an unlock request to the
 * server.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands
{
    internal class UnlockChestCommand : Command<int>
    {
        #region performing

        public override void Execute(int chestId)
        {
			if(ModelRegistry.Get<ChestModel>().ChestInventory.IsUnlockingChest)
			{
				SignalRegistry
					.Get<ShowChestUnlockPopupSignal, int>()
					.Dispatch(chestId);

				return;
			}

			SignalRegistry
				.Get<UnlockChestRequestSignal, int>()
				.Dispatch(chestId);
        }

        #endregion
    }
}
