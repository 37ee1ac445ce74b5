/*
 * Forwards an ApplicationStates value unchanged. It fetches UpdateApplicationStateSignal from the
 * signal registry keyed by that payload type and dispatches the value on it. It changes no state
 * itself.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Application.Commands
{
	internal class UpdateApplicationStateCheatCommand : Command<ApplicationStates>
	{
        public override void Execute(ApplicationStates state)
		{
            SignalRegistry<ApplicationStates>.Get<UpdateApplicationStateSignal>().Dispatch(state);
        }
    }
}
