/*
 * Wires the payments feature into the game configuration by binding signals to the registries,
 * several paired with the command they trigger, and by registering the payments configuration
 * service, model and service. Server responses for received payments and package lists are routed
 * to their commands, while one server command is marked as ignored.
 */
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Config
{
	internal class PaymentsConfigEntry : GameConfigEntry
	{
		public override void SetupSignalCommandBindings()
		{
			// Bound without a command, as is the package-list data signal at the end of this
			// method.
			SignalRegistry.Bind(new PaymentsInitializedSignal());
			SignalRegistry.Bind(new InitializePaymentsSignal(),
				new InitializePaymentsCommand());
			// The generic arguments give the signal's payload types, here a bool and a string.
			SignalRegistry<bool, string>.Bind(new PurchasePaymentPackageCompleteSignal(),
				new PurchasePaymentPackageCompleteCommand());
			SignalRegistry<string>.Bind(new PurchasePaymentPackageSignal(),
				new PurchasePaymentPackageCommand());
			// The payload is the loaded list of payment packages.
			SignalRegistry<System.Collections.Generic.List<Core.Payment.GamePaymentPackage>>.Bind(new PaymentPackagesLoadedSignal(),
				new PaymentPackagesLoadedCommand());
			SignalRegistry.Bind(new PaymentPackageListRequestSignal(),
				new PaymentPackageListRequestCommand());
			SignalRegistry<string>.Bind(new PaymentPackageListDataReceivedSignal());
		}

		public override void SetupConfigurationServiceBindings()
		{
			ServiceRegistry.Bind(new PaymentsConfigurationService());
		}

		public override void SetupModelBindings()
		{
			ModelRegistry.Bind(new PaymentsModel());
		}

		public override void SetupServerCommandBindings()
		{
			// This method reads the server command model but does not bind it, so it must already
			// be in ModelRegistry when this runs.
			var serverCommandModel = ModelRegistry.Get<ServerCommandModel>();
			serverCommandModel.MapServerResponseCommand(Com.Elroria.Riftworlds.Protobuf.GameCommands.PaymentReceived,
				new PaymentReceivedCommand());

			//Packages come as answer to commands
			serverCommandModel.MapServerResponseCommand(Com.Elroria.Riftworlds.Protobuf.GameCommands.Core_PaymentPackageList,
				new PaymentPackageListResponseCommand());
			// Marked as ignored instead of being mapped to a command.
			serverCommandModel.IgnoreCommand(Com.Elroria.Riftworlds.Protobuf.GameCommands.Core_FacebookRequestId);
		}

		public override void SetupServicesBindings()
		{
			ServiceRegistry.Bind(new PaymentsService());
		}
	}
}
