/*
 * Groups the three chest inventories into one expirable model: the slot-based ChestInventory, the
 * FreeChestInventory and the CrownChestInventory. They are sized from the slot counts and crown
 * point threshold passed to the constructor. Expiry comes from ExpireableModel with a default
 * interval of 60, and Reset marks the model outdated and resets each inventory.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.General.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.VOs;
using ElroRia.RiftWorlds.Communication;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.General.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models
{
    public class ChestModel : ExpireableModel
    {
        public readonly ChestInventory ChestInventory;
        public readonly FreeChestInventory FreeChestInventory;
        public readonly CrownChestInventory CrownChestInventory;

        /// <summary>
        /// Static and writable, so changing it alters ExpirationInterval for every ChestModel on
        /// its next read.
        /// </summary>
        public static int DefaultExpirationInterval = 60;

        public override int ExpirationInterval { get { return DefaultExpirationInterval; } }

        public ChestModel(int chestSlotAmount, int freeChestSlotAmount, int requiredCrownPoints)
        {
            ChestInventory = new ChestInventory(chestSlotAmount);
            FreeChestInventory = new FreeChestInventory(freeChestSlotAmount);
            CrownChestInventory = new CrownChestInventory (requiredCrownPoints);
        }

        internal override void Reset()
        {
            // The base reset runs first and marks the model outdated before the inventories are
            // emptied.
            base.Reset();

            ChestInventory.ResetInventory();
            FreeChestInventory.ResetInventory ();
            CrownChestInventory.ResetInventory ();
        }

    }
}
