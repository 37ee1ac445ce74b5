/*
 * Serves chest inventory data from the local ChestModel when it is valid, and otherwise asks the
 * server for it.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Internal;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands
{
    internal class GetChestInventoryDataCommand : Command
    {
        #region  performing

        public override void Execute()
        {
            // A valid model only re-raises the update signal so listeners read the cached data. No
            // server request is sent in that case.
            if (ModelRegistry.Get<ChestModel>().IsValid())
            {
                SignalRegistry
                    .Get<OnChestModelUpdatedSignal>()
                    .Dispatch();

                return;
            }

            SignalRegistry
                .Get<GetChestInventoryDataRequestSignal>()
                .Dispatch();
        }

        #endregion
    }
}
