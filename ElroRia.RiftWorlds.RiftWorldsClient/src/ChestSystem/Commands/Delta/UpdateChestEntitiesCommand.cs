/*
 * Applies the chest part of a server delta update to the shared ChestModel and then announces that
 * the model changed. UpdateChestData refreshes the crown chest, then the free chest timing, then
 * the chest list. It then marks the model as no longer outdated, and the update signal fires.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Internal;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands.Delta
{
    internal class UpdateChestEntitiesCommand : Command<DeltaUpdateProto>
    {
        #region performing

        public override void Execute(DeltaUpdateProto proto)
        {
			// A delta without chest data leaves the model untouched and raises no update signal.
			if(proto.Chests == null)
			{
				return;
			}


            Log.Info(LogCategory.Command, 3, "Executing UpdateChestEntitiesCommand");
			UpdateChestData(proto.Chests);

			SignalRegistry
				.Get<OnChestModelUpdatedSignal>()
				.Dispatch();
        }

        #endregion

        #region helpers

        private void UpdateChestData(PlayerChestsProto chestsProto)
        {
            var chestModel = ModelRegistry.Get<ChestModel>();
            if (chestsProto.CrownChest != null)
            {
                chestModel.CrownChestInventory.UpdateWithProto(chestsProto.CrownChest);
            }

            UpdateFreeChests(chestsProto);
            UpdateChests(chestsProto);

            // The flag is cleared only after the crown, free and regular chest parts of the delta
            // have all been applied.
            chestModel.IsOutdated = false;
        }

        private void UpdateChests(PlayerChestsProto chestsProto)
        {
            var chestModel = ModelRegistry.Get<ChestModel>();

            // Added and modified entries both go through AddOrUpdateChest. Removals run last and
            // use only each entry's chest id.
            for (int i = 0; i < chestsProto.ChestsAdded.Count; i++)
            {
                chestModel.ChestInventory.AddOrUpdateChest(chestsProto.ChestsAdded[i]);
            }

            for (int i = 0; i < chestsProto.ChestsModified.Count; i++)
            {
                chestModel.ChestInventory.AddOrUpdateChest(chestsProto.ChestsModified[i]);
            }

            for (int i = 0; i < chestsProto.ChestsRemoved.Count; i++)
            {
                chestModel.ChestInventory.RemoveChest(chestsProto.ChestsRemoved[i].ChestId);
            }
        }

        private void UpdateFreeChests(PlayerChestsProto chestsProto)
        {
            var chestModel = ModelRegistry.Get<ChestModel>();

            // The availability flag records whether this delta carried a timestamp. The stored
            // timestamp is overwritten only when one is present, so an absent value keeps the
            // previous timestamp.
            chestModel.FreeChestInventory.FreeChestTimestampAvailable = chestsProto.NextFreeChestTimeStamp.HasValue;

            if (chestsProto.NextFreeChestTimeStamp != null)
            {
                chestModel.FreeChestInventory.NextFreeChestTimestamp = chestsProto.NextFreeChestTimeStamp.Value;
            }

            // Derived after the timestamp update, the cooldown flag is true exactly when FreeSlots
            // is greater than zero.
            chestModel.FreeChestInventory.IsFreeChestOnCooldown = chestModel.FreeChestInventory.FreeSlots > 0;
        }

        #endregion
    }
}
