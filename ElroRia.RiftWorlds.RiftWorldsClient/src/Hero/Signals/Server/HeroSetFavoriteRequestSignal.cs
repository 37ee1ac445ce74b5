/*
 * Declares a parameterless favorite-reply signal and a signal carrying a hero id and flag.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Signals.Server
{
    public class HeroSetFavoriteReceivedSignal : Signal
    {
    }

    public class HeroSetFavoriteRequestSignal : Signal<long, bool>
    {
    }
}
