/*
 * Carries two ints, matching StartBattleRequestCommand's battle id and team id.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.Server
{
    public class StartBattleRequestSignal : Signal<int, int>
    {
        
    }
}
