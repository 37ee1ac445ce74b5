/*
 * Parameterless signal, bound without a command, announcing a finished store refresh.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals.Server
{
    public class RefreshInGameStoreCompleteSignal : Signal { }
}
