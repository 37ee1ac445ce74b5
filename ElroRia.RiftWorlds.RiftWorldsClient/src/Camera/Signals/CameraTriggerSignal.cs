using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Signals
{
    /// <summary>
    /// A signal carrying a camera trigger.
    /// </summary>
    public class CameraTriggerSignal : Signal<CameraTriggerVO>
    {
    }
}
