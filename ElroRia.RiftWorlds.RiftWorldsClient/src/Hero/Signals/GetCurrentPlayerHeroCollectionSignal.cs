/*
 * Declares a payload-free Signal subtype that adds no members; only its type distinguishes it.
 */
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Signals
{
    public class GetCurrentPlayerHeroCollectionSignal : Signal
    {
    }
}
