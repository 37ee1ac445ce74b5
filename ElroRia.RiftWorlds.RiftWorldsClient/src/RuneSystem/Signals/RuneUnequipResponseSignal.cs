/*
 * Signal that hands a single RuneVO to its listeners.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
 
namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals
{
	public class RuneUnequipResponseSignal : Signal<RuneVO>
	{
	}
}
