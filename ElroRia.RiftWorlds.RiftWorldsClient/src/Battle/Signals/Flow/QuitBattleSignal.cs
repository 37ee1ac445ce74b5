/*
 * Parameterless signal type for quitting the current battle.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.Flow
{
    public class QuitBattleSignal : Signal
    {
    }
}
