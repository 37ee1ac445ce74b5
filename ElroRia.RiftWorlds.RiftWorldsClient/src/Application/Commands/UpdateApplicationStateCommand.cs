/*
 * Applies a requested application state. It writes the value into the registered
 * ApplicationStateModel, whose setter records the previous state and logs. It then broadcasts the
 * state on ApplicationStateUpdatedSignal, so listeners run after the model already holds the new
 * value.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Application.Commands
{
    internal class UpdateApplicationStateCommand : Command<ApplicationStates>
    {
        public override void Execute(ApplicationStates appState)
        {
            var appStateModel = ModelRegistry.Get<ApplicationStateModel>();
            appStateModel.ApplicationState = appState;
            var signal = SignalRegistry<ApplicationStates>.Get<ApplicationStateUpdatedSignal>();
            signal.Dispatch(appState);
        }
    }
}
