/*
 * Signal passing the IPvEBattleEntity that selects the PvE battle to play.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals
{
    public class SetPvEBattleSignal : Signal<IPvEBattleEntity>
    {
    }
}
