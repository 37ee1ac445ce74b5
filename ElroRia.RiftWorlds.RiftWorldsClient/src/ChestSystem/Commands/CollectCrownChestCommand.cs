using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands
{
    /// <summary>
    /// Handles client side collection of crown chests.
    /// </summary>
    internal class CollectCrownChestCommand : Command
    {
        public override void Execute()
        {
            // The model is changed before the server request, so the chest is hidden locally right
            // away.
            var crownChestInventory = ModelRegistry.Get<ChestModel>().CrownChestInventory;

            // Early exit if there is no crown chest available (shouldn't happen)
            if (!crownChestInventory.IsCrownChestAvailable)
            {
                return;
            }
            
            // Remove this crown chest from the inventory
            crownChestInventory.IsCrownChestAvailable = false;
            
            // Send signal to the server to collect a crown chest
            CollectChestRequestSignal collectChestRequestSignal = SignalRegistry<ChestTypes, int?, bool, int>.Get<CollectChestRequestSignal>();
            // No id is needed, because the crown chest is identified by its type alone.
            collectChestRequestSignal.Dispatch(ChestTypes.CrownChest, null, false, 0);
        }
    }
}
