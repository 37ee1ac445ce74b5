/*
 * A signal with a long and an int payload, adding no members of its own.
 */
using ElroRia.RiftWorlds.Communication.Signals;

using Signal = ElroRia.RiftWorlds.Communication.Signals.Signal;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Signals
{
    public class AddFoodHeroSignal : Signal<long, int>
    { }
}
