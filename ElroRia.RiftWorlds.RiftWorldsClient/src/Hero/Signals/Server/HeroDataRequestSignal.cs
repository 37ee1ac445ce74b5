/*
 * Declares a Signal subtype whose payload is an InternalList of long values.
 */
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Signals.Server
{
    public class HeroDataRequestSignal : Signal<InternalList<long>>
    {
    }
}
