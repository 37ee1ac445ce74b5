/*
 * Parameterless server request signal for chest inventory data.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Server
{
    class GetChestInventoryDataRequestSignal : Signal
    {
    }
}
