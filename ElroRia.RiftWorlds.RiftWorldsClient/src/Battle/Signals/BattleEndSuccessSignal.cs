using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    /// <summary>
    /// Carries the team that won the battle.
    /// </summary>
    public class BattleEndSuccessSignal:Signal<Teams>
    {
    }
}
