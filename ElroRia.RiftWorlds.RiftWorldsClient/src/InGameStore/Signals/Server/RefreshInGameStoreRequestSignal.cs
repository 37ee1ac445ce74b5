/*
 * Parameterless signal bound to the command that requests a store refresh.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals.Server
{
    public class RefreshInGameStoreRequestSignal : Signal { }
}
