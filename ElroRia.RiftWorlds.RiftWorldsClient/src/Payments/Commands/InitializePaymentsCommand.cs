/*
 * Reports the LoadingShopData initialization state through the state signal, then asks the
 * registered payments provider to initialize. The state is dispatched before provider
 * initialization begins, so listeners see the new state first.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Service.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Commands
{
	internal class InitializePaymentsCommand : Command
	{
		public override void Execute()
		{
			SignalRegistry<InitializationStates>.Get<UpdateInitializationStateSignal>().Dispatch(InitializationStates.LoadingShopData);
			ExternalDependenciesRegistry.Get<IPaymentsProvider>().Initialize();
		}
	}
}
