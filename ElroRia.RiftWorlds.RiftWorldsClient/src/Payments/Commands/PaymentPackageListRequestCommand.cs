/*
 * Asks the server for the payment package list. It builds a PaymentPackageListRequestMsg holding
 * the app's bundle identifier from the platform provider and the active store id from the payments
 * provider, and logs both values. It then sends the message under
 * GameCommands.Core_PaymentPackageList as a blocking network request through
 * SendServerMessageSignal.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Service.External.api;
using Com.Quabeto.Core.Protocol.Player;
using Com.Elroria.Riftworlds.Protobuf;
using Core;
using ElroRia.RiftWorlds.RiftWorldsClient.Platform.External;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Commands {
	public class PaymentPackageListRequestCommand : Command {

		public override void Execute()
		{
			// The sender is looked up by its three payload types: the game command, the protobuf
			// message and the request type.
			SendServerMessageSignal sender = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();

			PaymentPackageListRequestMsg protoMessage = new PaymentPackageListRequestMsg();
			protoMessage.PackageName = ExternalDependenciesRegistry.Get<IPlatformProvider>().GetBundleIdentifier();
			protoMessage.Store = ExternalDependenciesRegistry.Get<IPaymentsProvider>().ActiveStoreId();
			Log.Info(LogCategory.Network, LogSubCategory.Gateway, "Requesting packages: " + protoMessage.PackageName + " - " + protoMessage.Store);

			sender.Dispatch(GameCommands.Core_PaymentPackageList, protoMessage, NetworkRequestTypes.Blocking);
		}
	}
}
