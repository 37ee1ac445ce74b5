using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Signals
{
    /// <summary>
    /// Dispatched when the battle is over
    /// </summary>
    class LogBattleResultSignal : Signal
    {
    }
}
