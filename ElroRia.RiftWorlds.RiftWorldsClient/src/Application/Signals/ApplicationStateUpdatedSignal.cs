/*
 * Announces an application state once UpdateApplicationStateCommand has stored it in the model.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals
{
    public class ApplicationStateUpdatedSignal : Signal<ApplicationStates>
    {
    }
}
