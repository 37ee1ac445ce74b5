/*
 * A bare signal that FacebookConfigEntry binds to FacebookLoginCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Signals
{
    public class FacebookLoginSignal : Signal
    {
    }
}
