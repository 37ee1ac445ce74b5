using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
	/// <summary>
	/// The payload is a team value from Teams.
	/// </summary>
	public class BattleEndSignal : Signal<Teams>
	{
	}
}
