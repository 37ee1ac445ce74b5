/*
 * Parameterless signal type for creating fake player data; it adds no members.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals
{
    public class CreateFakePlayerDataSignal : Signal { }
}
