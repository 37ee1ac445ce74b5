/*
 * Requests a state change; ApplicationConfigEntry binds it to UpdateApplicationStateCommand, which
 * applies it.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals
{
    public class UpdateApplicationStateSignal : Signal<ApplicationStates>
    {
    }
}
