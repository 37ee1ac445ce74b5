using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Signals
{
    /// <summary>
    /// A signal notifying about a change of the camera focus target.
    /// </summary>
    public class CameraFocusTargetSignal : Signal<CameraSet, bool>
    {
    }
}
