/*
 * Handles the server's package list response. It forwards the message's PackageListJson string,
 * unparsed, to PaymentPackageListDataReceivedSignal. The base class supplies the received message
 * as MessageObject.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;

using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Signals;

using Com.Quabeto.Core.Protocol.Player;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Commands {
	internal class PaymentPackageListResponseCommand : AGameServerMessageCommand<PaymentPackageListResponseMsg> {
		public override void HandleResponse()
		{
			string jsonString = MessageObject.PackageListJson;
			SignalRegistry<string>.Get<PaymentPackageListDataReceivedSignal>().Dispatch( jsonString );
		}
	}
}
