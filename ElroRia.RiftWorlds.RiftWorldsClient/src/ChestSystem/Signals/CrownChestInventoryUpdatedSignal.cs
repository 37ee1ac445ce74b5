/*
 * Signal that carries a CrownChestInventory instance to listeners after an update.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals
{
    public class CrownChestInventoryUpdatedSignal : Signal<CrownChestInventory>
    {
    }
}
