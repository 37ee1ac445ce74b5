/*
 * Carries one int, matching the battle id that SetPvEBattleIdCommand takes.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    public class SetPvEBattleIdSignal : Signal<int>
    {
    }
}
