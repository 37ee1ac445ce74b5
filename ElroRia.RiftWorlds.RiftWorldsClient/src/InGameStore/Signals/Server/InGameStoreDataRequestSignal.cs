/*
 * Parameterless signal bound to the command that requests store data.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals.Server
{
    public class InGameStoreDataRequestSignal : Signal { }
}
