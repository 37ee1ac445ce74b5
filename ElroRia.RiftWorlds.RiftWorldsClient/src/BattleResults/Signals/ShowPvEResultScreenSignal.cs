using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Signals
{
    /// <summary>
    /// Signal for showing up the result screen for PvE battles
    /// </summary>
    class ShowPvEResultScreenSignal : Signal
    {
    }
}
