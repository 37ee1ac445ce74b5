/*
 * A signal with no payload, adding nothing to the base Signal.
 */
using ElroRia.RiftWorlds.Communication.Signals;

using Signal = ElroRia.RiftWorlds.Communication.Signals.Signal;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Signals
{
    public class HeroUpgradeStateChangedSignal : Signal
    { }
}
