/*
 * Parameterless signal sent by StartBattleResponseCommand; TeamSkillService resets its cooldowns
 * on it.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    internal class BattleStartRequestSucceededSignal : Signal
    {
    }
}
