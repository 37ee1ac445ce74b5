using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Signals.ErrorHandling
{
    /// <summary>
    /// Payload-free signal mapped to the invalid daily dungeon error code.
    /// </summary>
    class DungeonInvalidErrorSignal : Signal
    {
    }
}
