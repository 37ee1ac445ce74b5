/*
 * Signal carrying an int that starts the buy request command.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals.Server
{
    public class BuyInGameStoreItemRequestSignal : Signal<int> { }
}
