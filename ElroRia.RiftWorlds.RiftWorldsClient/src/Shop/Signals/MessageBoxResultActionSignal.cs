/*
 * Signal type whose listeners receive one MessageBoxResultActionTypes value as its payload.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.Signals
{
	public class MessageBoxResultActionSignal : Signal<MessageBoxResultActionTypes> { }
}
