/*
 * A signal carrying a single long value, adding no members of its own.
 */
using ElroRia.RiftWorlds.Communication.Signals;

using Signal = ElroRia.RiftWorlds.Communication.Signals.Signal;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Signals
{
    public class SetUpgradeHeroSignal : Signal<long>
    { }
}
