/*
 * Parameterless signal type; it carries no response data of its own.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.Server
{
    public class StartBattleResponseSignal : Signal
    {
        
    }
}
