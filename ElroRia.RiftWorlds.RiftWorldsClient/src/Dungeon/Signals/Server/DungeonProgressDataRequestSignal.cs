using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Signals.Server
{
    /// <summary>
    /// Payload-free signal that starts the dungeon progress request.
    /// </summary>
    class DungeonProgressDataRequestSignal : Signal
    {
    }
}
