/*
 * Carries a group and an int step value to SetTutorialStepCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals
{
	public class SetTutorialStepSignal : Signal<TutorialGroups, int>
	{}
}
