/*
 * A signal carrying a target hero id plus a list of hero ids, used to power up a hero.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Server.Signals
{
    internal class PowerUpHeroRequestSignal : Signal<long, List<long>>
    {
    }
}
