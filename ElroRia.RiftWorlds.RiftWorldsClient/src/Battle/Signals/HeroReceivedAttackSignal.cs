/*
 * Signal carrying an AttackVO, dispatched by CreateAttack for each new attack.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    public class HeroReceivedAttackSignal : Signal<AttackVO>
    {
    }
}
