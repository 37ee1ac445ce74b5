/*
 * Carries a tutorial group; TutorialConfigEntry binds it to TrackTutorialStartCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals
{
	public class TutorialStartedSignal : Signal<TutorialGroups>
	{
	}
}
