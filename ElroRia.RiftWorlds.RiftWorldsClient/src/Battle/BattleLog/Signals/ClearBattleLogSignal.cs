/*
 * Parameterless signal that triggers the battle log clear command.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Signals
{
    public class ClearBattleLogSignal : Signal
    {
    }
}
