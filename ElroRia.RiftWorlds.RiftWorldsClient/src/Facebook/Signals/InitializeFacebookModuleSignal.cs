using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Signals
{
    /// <summary>
    /// Signal should be called before any other signal or other calls to the facebook api.
    /// </summary>
    public class InitializeFacebookModuleSignal : Signal
    {
    }
}
