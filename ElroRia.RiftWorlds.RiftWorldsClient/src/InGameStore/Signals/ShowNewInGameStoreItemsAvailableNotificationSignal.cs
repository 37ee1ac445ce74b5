/*
 * Parameterless signal InGameStoreService fires once the refresh timestamp expires.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals
{
    internal class ShowNewInGameStoreItemsAvailableNotificationSignal : Signal { }
}
