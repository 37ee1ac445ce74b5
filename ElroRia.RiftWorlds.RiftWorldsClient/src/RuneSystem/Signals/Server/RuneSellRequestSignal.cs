using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals.Server
{
    /// <summary>
    /// Signal to request the sell of a rune.
    /// Sent from model to registered server command.
    /// </summary>
    internal class RuneSellRequestSignal : Signal<int, int>     //  int runeObjectId | int cost
    {
    }
}
