/*
 * Signal that hands a bool and a string to listeners.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Signals
{
	public class PurchasePaymentPackageCompleteSignal : Signal<bool, string>
	{
	}
}
