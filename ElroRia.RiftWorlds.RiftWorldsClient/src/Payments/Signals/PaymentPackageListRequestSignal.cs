/*
 * Declares a payload-free signal, distinct from the data-received signal.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Signals {
	public class PaymentPackageListRequestSignal : Signal {
	}
}
