/*
 * A bare signal that FacebookConfigEntry binds to the shared ConnectToFacebookCommand instance.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Signals.Cheat
{
    public class FacebookConnectCheatSignal : Signal
    {
    }
}
