/*
 * Signal with one string payload, the argument type PurchasePaymentPackageCommand takes.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Signals
{
	public class PurchasePaymentPackageSignal : Signal<string>
	{
	}
}
