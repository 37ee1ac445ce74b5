using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
	/// <summary>
	/// Defines a signal that provides the new value when the automatic use of the ultimate skill gets changed.
	/// </summary>
	public class SetAutomaticUltimateSkillUsageSignal : Signal<bool>
	{
	}
}
