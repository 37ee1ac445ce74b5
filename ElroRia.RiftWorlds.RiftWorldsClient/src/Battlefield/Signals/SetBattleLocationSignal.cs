/*
 * Signal passing an IBattleLocationEntity to set where the battle takes place.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;


namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals
{
    public class SetBattleLocationSignal : Signal<IBattleLocationEntity>
    {
    }
}
