/*
 * A signal with no arguments, bound to StartNextTutorialBattleCommand in TutorialConfigEntry.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals
{
	public class StartNextTutorialBattleSignal : Signal
	{
	}
}
