/*
 * Declares a payload-free Signal subtype with an empty body; its type alone identifies it.
 */
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Signals.Server
{
    public class HeroDataReceivedSignal : Signal
    {

    }
}
