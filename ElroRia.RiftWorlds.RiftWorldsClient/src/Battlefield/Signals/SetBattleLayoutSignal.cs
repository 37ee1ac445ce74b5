/*
 * Signal carrying one int that chooses the battle layout.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals
{
    public class SetBattleLayoutSignal : Signal<int>
    {
    }
}
