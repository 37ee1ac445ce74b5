/*
 * Signal carrying one int for selecting a hero to drop.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.HeroDrop
{
    public class HeroSelectSignal : Signal<int>
    {
    }
}
