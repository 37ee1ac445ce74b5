/*
 * Handles a connection made during initialization: it drops every interaction lock, resets the
 * application with false and resumes request processing. Unlike the meta variant, it starts no
 * version check and adds no listener.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands.Connect
{
	using Communication;
	using Communication.Commands;
	using Communication.Manage;
	using Network.Services;
	using UICommunication.InteractionLock;

	class OnConnectedOnInitializationCommand : Command
	{
		public override void Execute()
		{
			InteractionLockService lockService = ServiceRegistry.Get<InteractionLockService>();
			lockService.RemoveAll();

			SignalRegistry<bool>.Get<Application.Signals.ResetApplicationSignal>().Dispatch(false);

			RequestService requestService = ServiceRegistry.Get<RequestService>();
			requestService.StartProcessing();
		}
	}
}
