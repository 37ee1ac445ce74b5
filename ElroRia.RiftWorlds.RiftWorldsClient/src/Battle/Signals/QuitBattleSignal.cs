/*
 * Parameterless signal type; dispatching it passes no data to listeners.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    public class QuitBattleSignal : Signal
    {
        
    }
}
