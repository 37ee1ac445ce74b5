/*
 * Parameterless signal that CheatResponseCommand raises when a cheat response arrives.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Console.Signals.Server
{
    public class CheatResponseSignal : Signal
    {
    }
}
