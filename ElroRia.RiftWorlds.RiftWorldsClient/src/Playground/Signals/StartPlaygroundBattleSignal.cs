/*
 * A signal with no data, asking to start a playground battle.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Playground.Signals
{
	public class StartPlaygroundBattleSignal : Signal
	{
		public StartPlaygroundBattleSignal ()
		{
			
		}
	}
}
