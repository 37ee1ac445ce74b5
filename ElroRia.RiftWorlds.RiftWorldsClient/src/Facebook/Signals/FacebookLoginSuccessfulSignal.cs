using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Signals
{
    /// <summary>
    /// A bare signal bound without a command; DummyFacebookProvider dispatches it on Login.
    /// </summary>
    public class FacebookLoginSuccessfulSignal : Signal
    {
    }
}
