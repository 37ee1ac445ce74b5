using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    /// <summary>
    /// Signal dispatched when the battle gets paused.
    /// </summary>
    public class BattlePausedSignal : Signal { }
}
