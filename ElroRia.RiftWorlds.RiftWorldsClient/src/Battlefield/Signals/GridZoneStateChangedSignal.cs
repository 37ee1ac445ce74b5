/*
 * Signal whose payload is a team and a spawn zone, named for grid zone state changes.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals
{

    public class GridZoneStateChangedSignal : Signal<Team.Enums.Teams, SpawnZoneVO>
    {

    }
}
