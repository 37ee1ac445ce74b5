/*
 * Reward kinds. None is 1, not 0, so default(RewardTypes) is an unnamed 0 and never equals None;
 * SoftCurrency is 4 here against 1 in CurrencyTypes.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

namespace Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata {

  #region Enums
  public enum RewardTypes {
    None = 1,
    PvEEnergy = 2,
    PvPEnergy = 3,
    SoftCurrency = 4,
    HardCurrency = 5,
    Ticket = 6,
    WorldResource = 7,
    Rune = 8,
    HeroXpGain = 9,
    PlayerXpGain = 10,
    MaxPvEEnergy = 11,
    MaxPvPEnergy = 12,
    RefillPvEEnergy = 13,
    RefillPvPEnergy = 14,
    Chest = 15,
    Hero = 16,
    HeroPool = 17,
    EventCurrency = 18,
    EventPoint = 19,
  }

  #endregion
}

#endregion Designer generated code
