using ElroRia.RiftWorlds.Communication.Signals;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Signals
{
	/// <summary>
	/// Carries the placement type to log.
	/// </summary>
	internal class LogAutoPlaceTypeSignal : Signal<AutoPlaceTypes>
	{}
}
