/*
 * Handles the server's collect-chest response. It announces the reward, then starts unlocking any
 * chest that was queued while the collection was pending.
 */
using Com.Elroria.Riftworlds.Data.Rewards;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands.Server
{
    internal class CollectChestResponseCommand : AGameServerMessageCommand<CollectChestResponse>
    {
        #region performing
        
        public override void HandleResponse()
		{
            SignalRegistry.Get<ChestCollectedSignal, RewardVO>().Dispatch(RewardVO.CreateWithProto(MessageObject.Reward));

            var chestModel = ModelRegistry.Get<ChestModel>();
            // ShowChestUnlockPopupCommand sets NextChestIdToUnlock when the player pays to finish
            // the current unlock. It is cleared after the dispatch so a later response does not
            // unlock the same chest again.
            if (chestModel.ChestInventory.NextChestIdToUnlock != null)
            {
                int chestIdToUnlock = chestModel.ChestInventory.NextChestIdToUnlock.Value;
                SignalRegistry.Get<UnlockChestSignal, int>().Dispatch(chestIdToUnlock);
                chestModel.ChestInventory.NextChestIdToUnlock = null;
            }
        }

        #endregion
    }
}
