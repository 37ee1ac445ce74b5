// Stand-in for the game server's economy balancing (not the real server's data): what the stand-in server
// answers the chest, gacha, store, payment, event and prime requests with that the client's balancing
// assets hold no place for, seeded from seed.json ("Economy"); and the player's prime day as the server
// keeps it.
using System.Collections.Generic;
using System.Text.Json;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;

namespace RiftWorlds.Server
{
	/// <summary>
	/// The heroes a gacha ticket gives (its price and star value are the gacha asset's).
	/// </summary>
	public class GachaTicketBalancing
	{
		public int ConfigId { get; set; }
		public List<int> HeroConfigIds { get; set; }
	}

	public class PointEventBalancing
	{
		public int EventId { get; set; }
		public int EventConfigId { get; set; }
		/// <summary>Seconds the event runs from the server's start.</summary>
		public int Seconds { get; set; }
		/// <summary>The other players on the leaderboard.</summary>
		public List<EventRankDetailProto> Ranks { get; set; }
	}

	public class EconomyBalancing
	{
		public int CrownChestCooldown { get; set; }
		public List<GachaTicketBalancing> GachaTickets { get; set; }
		/// <summary>The pool the store's slots are filled from.</summary>
		public List<IngameStoreItemProto> StoreOffers { get; set; }
		/// <summary>The real-money packages, as the payment package list's JSON.</summary>
		public JsonElement PaymentPackages { get; set; }
		public int PrimeDaySeconds { get; set; }
		public List<PointEventBalancing> PointEvents { get; set; }
	}

	/// <summary>
	/// A running prime day: its configuration, end, and the hard currency bought and rewards given
	/// during it.
	/// </summary>
	public class PrimeDayState
	{
		public int ConfigId { get; set; }
		public long End { get; set; }
		public int ReceivedCount { get; set; }
		public int BoughtHC { get; set; }
	}
}
