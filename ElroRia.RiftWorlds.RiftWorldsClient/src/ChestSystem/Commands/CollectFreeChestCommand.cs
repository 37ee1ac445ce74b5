using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands
{
    /// <summary>
    /// Handles client side collection of free chests.
    /// </summary>
    internal class CollectFreeChestCommand : Command
    {
        public override void Execute()
        {
            FreeChestInventory freeChestInventory = ModelRegistry.Get<ChestModel>().FreeChestInventory;

            // Early exit if there is no open freechest (shouldn't happen)
            if (freeChestInventory.OpenableChestCount <= 0)
            {
                return;
            }
            
            // Update free chest inventory
            freeChestInventory.OpenableChestCount--;
            
            // Send signal to the server to collect a free chest
            CollectChestRequestSignal collectChestRequestSignal = SignalRegistry<ChestTypes, int?, bool, int>.Get<CollectChestRequestSignal>();
            // No id is needed; the free chest is identified by its type alone.
            collectChestRequestSignal.Dispatch(ChestTypes.FreeChest, null, false, 0);
        }
    }
}
