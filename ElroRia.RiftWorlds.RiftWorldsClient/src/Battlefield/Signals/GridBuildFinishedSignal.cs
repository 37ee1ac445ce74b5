/*
 * Signal type carrying a BattleFieldGridVO, dispatched at the end of BuildGridCommand.Execute.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals
{
	public class GridBuildFinishedSignal : Signal<BattleFieldGridVO>
	{
	}
}
