/*
 * Dispatched with the group after each step increment; it triggers TrackTutorialStepCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals
{
	public class PostTutorialStepIncrementSignal : Signal<TutorialGroups>
	{}
}
