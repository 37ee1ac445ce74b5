using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Signals
{
	/// <summary>
	/// Has no payload; it triggers StorePvPBattleHeroesCommand.
	/// </summary>
	internal class StorePvPBattleHeroesSignal : Signal
	{
	}
}
