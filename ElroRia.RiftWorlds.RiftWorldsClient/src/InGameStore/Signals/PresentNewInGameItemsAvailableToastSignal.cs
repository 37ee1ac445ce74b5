/*
 * Parameterless signal bound to the command presenting the new-items toast.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals
{
    public class PresentNewInGameItemsAvailableToastSignal : Signal { }
}
