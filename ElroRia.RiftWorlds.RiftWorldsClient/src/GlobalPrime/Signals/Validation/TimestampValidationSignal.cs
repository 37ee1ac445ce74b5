/*
 * Declares a signal whose payload is any object implementing IExpirable.
 */
using Core;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Helpers;
namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Validation
{
	public class TimestampValidationSignal : Signal<IExpirable>
	{
	}
}
