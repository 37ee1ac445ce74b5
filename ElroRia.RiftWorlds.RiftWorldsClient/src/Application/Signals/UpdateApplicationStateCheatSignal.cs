/*
 * Declares a signal carrying an ApplicationStates value. It is a separate type from
 * UpdateApplicationStateSignal, which the cheat command dispatches.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals
{
    public class UpdateApplicationStateCheatSignal : Signal<ApplicationStates> { }
}
