/*
 * Signal carrying a long, a team, a cell and a flag that its comment calls usedAutoPlace.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Signals
{
    class LogHeroSpawnedSignal : Signal<long, Teams,Cell , bool/* usedAutoPlace*/>
    {
    }
}
