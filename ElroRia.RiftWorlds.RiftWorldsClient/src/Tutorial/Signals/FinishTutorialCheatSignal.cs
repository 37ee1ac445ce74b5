/*
 * Carries a tutorial group; TutorialConfigEntry binds it to FinishTutorialCheatCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals
{
	public class FinishTutorialCheatSignal : Signal<TutorialGroups>
	{}
}
