/*
 * Parameterless signal type raised when a battle is unpaused.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    public class BattleUnpausedSignal : Signal
    {
    }
}
