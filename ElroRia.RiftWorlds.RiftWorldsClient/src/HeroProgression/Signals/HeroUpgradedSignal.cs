/*
 * Declares a signal type with no payload, based on the non-generic Signal.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Signals
{
    public class HeroUpgradedSignal : Signal
    {
    }
}
