/*
 * Signal type whose payload is a Teams value.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals
{
	public class AutoDropHeroesSignal : Signal<Teams>
	{
	}
}
