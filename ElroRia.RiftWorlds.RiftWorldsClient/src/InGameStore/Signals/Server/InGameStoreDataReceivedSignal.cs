/*
 * Parameterless signal, bound without a command, announcing that store data arrived.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals.Server
{
    public class InGameStoreDataReceivedSignal : Signal { }
}
