using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    /// <summary>
    /// Signal for when the battle was successfully started.
    /// </summary>
    public class BattleStartSuccessSignal : Signal{ }
}
