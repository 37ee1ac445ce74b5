/*
 * Argument-less signal used to report a failure when setting the player name.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals.ErrorHandling
{
    public class SetPlayerNameErrorSignal : Signal{ }
}
