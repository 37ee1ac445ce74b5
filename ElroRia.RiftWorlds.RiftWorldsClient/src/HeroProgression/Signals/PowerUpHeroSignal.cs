/*
 * A signal carrying a long and a list of long values, adding no members of its own.
 */
using System.Collections.Generic;

using ElroRia.RiftWorlds.Communication.Signals;

using Signal = ElroRia.RiftWorlds.Communication.Signals.Signal;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Signals
{
    public class PowerUpHeroSignal : Signal<long, List<long> >
    {}
}
