/*
 * Rebuilds the ChestModel from a full chest-inventory response and then announces the update.
 * Unlike the delta path, it resets the model first, so chests absent from the response are gone
 * afterwards. It also sets the openable free chest count from the size of the response's free
 * chest list.
 */
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Internal;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands.Server
{
    internal class GetChestInventoryDataResponseCommand : AGameServerMessageCommand<GetChestInventoryDataResponse>
    {
        #region performing
        
        public override void HandleResponse()
		{
			var proto = MessageObject.Chests;
            var chestModel = ModelRegistry.Get<ChestModel>();

            // Reset comes first, so every value written below lands on a cleared model.
            chestModel.Reset();

            chestModel.FreeChestInventory.FreeChestTimestampAvailable = proto.NextFreeChestTimeStamp.HasValue;

            if (proto.NextFreeChestTimeStamp != null)
            {
                chestModel.FreeChestInventory.NextFreeChestTimestamp = proto.NextFreeChestTimeStamp.Value;
            }
            
            // Each chest from the response is added through the same AddOrUpdateChest used by
            // delta updates.
            for (int i = 0; i < proto.Chests.Count; i++)
            {
                chestModel.ChestInventory.AddOrUpdateChest(proto.Chests[i]);
            }

		    chestModel.FreeChestInventory.OpenableChestCount = proto.FreeChests.Count;
            // The cooldown flag is derived only after OpenableChestCount has been set.
            chestModel.FreeChestInventory.IsFreeChestOnCooldown = chestModel.FreeChestInventory.FreeSlots > 0;

		    if (proto.CrownChest != null)
			{
				chestModel.CrownChestInventory.UpdateWithProto(proto.CrownChest);
			}

			SignalRegistry
				.Get<OnChestModelUpdatedSignal>()
				.Dispatch();
        }

        #endregion
    }
}
