using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Flow
{
    /// <summary>
    /// Internal Signal.
    /// </summary>
    class StartPvEBattleInternalSignal : Signal
    {
    }
}
