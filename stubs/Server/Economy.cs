// Stand-in for the game server's economy balancing (not the real server's data): the prices, rewards and
// timers the stand-in server answers the chest, gacha, shop, store, payment, event and prime requests
// with, seeded from seed.json ("Economy"); and the player's prime day as the server keeps it.
using System.Collections.Generic;
using System.Text.Json;
using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;

namespace RiftWorlds.Server
{
	public class ChestBalancing
	{
		public int ConfigId { get; set; }
		public int UnlockDuration { get; set; }
		public int StartHcUnlockPrice { get; set; }
		public RewardProto Reward { get; set; }
	}

	public class GachaTicketBalancing
	{
		public int ConfigId { get; set; }
		public int SoftCurrencyCost { get; set; }
		public int StarValue { get; set; }
		public List<int> HeroConfigIds { get; set; }
	}

	public class ShopPackageBalancing
	{
		public int Id { get; set; }
		public int HardCurrencyCost { get; set; }
		public int SoftCurrencyCost { get; set; }
		public RewardProto Reward { get; set; }
	}

	public class StoreSlotBalancing
	{
		public int Slot { get; set; }
		public int RequiredPlayerLevel { get; set; }
		public CurrencyTypes UnlockCurrencyType { get; set; }
		public int UnlockAmount { get; set; }
	}

	public class PrimeDayBalancing
	{
		public int Id { get; set; }
		public int RequiredHC { get; set; }
		public int MaxBuyAmount { get; set; }
		public RewardProto Reward { get; set; }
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
		public List<ChestBalancing> Chests { get; set; }
		public int FreeChestConfigId { get; set; }
		public int FreeChestSlots { get; set; }
		public int FreeChestInterval { get; set; }
		public int CrownChestConfigId { get; set; }
		public int RequiredCrownPoints { get; set; }
		public int CrownChestCooldown { get; set; }
		public List<GachaTicketBalancing> GachaTickets { get; set; }
		public List<ShopPackageBalancing> ShopPackages { get; set; }
		public List<StoreSlotBalancing> StoreSlots { get; set; }
		/// <summary>The pool the store's slots are filled from.</summary>
		public List<IngameStoreItemProto> StoreOffers { get; set; }
		public int StoreRefreshHcCost { get; set; }
		public int StoreRefreshSeconds { get; set; }
		/// <summary>The real-money packages, as the payment package list's JSON.</summary>
		public JsonElement PaymentPackages { get; set; }
		public List<PrimeDayBalancing> PrimeDays { get; set; }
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
