/*
 * Declares grid signals: the first carries a team and a spawn zone, and the other two carry no
 * payload.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Grid
{
    public class GridZoneStateChangedSignal : Signal<Teams, SpawnZoneVO>
    {
    }

    public class LoadSavedGridSignal : Signal { }
    public class SaveGridSetupSignal : Signal { }
}
