/*
 * Parameterless signal that triggers PlayerDataRequestCommand through its binding.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals
{
    public class PlayerDataRequestSignal : Signal
    {
    }
}
