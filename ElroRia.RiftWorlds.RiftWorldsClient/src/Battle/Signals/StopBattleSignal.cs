/*
 * Parameterless signal type used to stop the running battle.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    public class StopBattleSignal : Signal
    {
    }
}
