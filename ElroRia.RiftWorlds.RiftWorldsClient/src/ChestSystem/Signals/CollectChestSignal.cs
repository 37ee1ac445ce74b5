/*
 * Signal carrying a single int argument for collecting a chest.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals
{
    public class CollectChestSignal : Signal<int>
    {
    }
}
