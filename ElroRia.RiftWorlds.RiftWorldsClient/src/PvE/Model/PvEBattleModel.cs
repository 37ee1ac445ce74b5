/*
 * Holds the chosen PvE difficulty, zone and battle; only code in the same assembly can change
 * them.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Model
{
	public class PvEBattleModel : BaseModel  
	{
		public PvEDifficulties CurrentDifficulty { get; internal set; }
		public IPvEAdventureZoneEntity CurrentPvEZone { get; internal set; }
		public IPvEBattleEntity CurrentBattle { get; internal set; }

		/// <summary>
		/// Reads through the zone, so CurrentPvEZone and its world must be set before this property
		/// is used.
		/// </summary>
		public Worlds CurrentWorldType
		{
			get { return CurrentPvEZone.PvEWorld.World.WorldType; }
		}
	}
}
