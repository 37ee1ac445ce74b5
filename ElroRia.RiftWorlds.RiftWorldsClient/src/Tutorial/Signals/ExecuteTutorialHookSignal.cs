/*
 * Carries a TutorialHooks value; TutorialConfigEntry binds it without a command.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals
{
	public class ExecuteTutorialHookSignal : Signal<TutorialHooks>
	{}
}
