using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands
{
    /// <summary>
    /// Attempts to collect a specific normal chest and handles client side updates to the model etc. 
    /// </summary>
    internal class CollectChestCommand : Command<int>
    {
        public override void Execute(int chestId)
        {
            // Stop displaying the countdown
            var chestInventory = ModelRegistry.Get<ChestModel>().ChestInventory;
            // Local state is changed before the server is asked, whatever the server's answer
            // turns out to be.
            chestInventory.UnlockingChest = null;

            // Send signal to the server to collect a normal chest
            CollectChestRequestSignal collectChestRequestSignal = SignalRegistry<ChestTypes, int?, bool, int>.Get<CollectChestRequestSignal>();
            // The chest is identified by id; the last two arguments are passed as false and 0.
            collectChestRequestSignal.Dispatch(ChestTypes.NormalChest, chestId, false, 0);
        }
    }
}
