/*
 * Shared game data enums for battle, camera, chest, energy, ticket, event, player control, offer,
 * rarity, inbox, rune, stage, team and world kinds. Each enum is numbered on its own, so the same
 * name can carry different numbers in different enums.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

namespace Com.Elroria.Riftworlds.Protobuf.Data.Gamedata {

  #region Enums
  public enum AutoPlaceTypes {
    Manual = 0,
    Auto = 1,
    Mix = 2,
  }

  public enum BattleTypes {
    AdventurePvE = 0,
    EternalTowerPvE = 1,
    RankedPvp = 2,
    UnRankedPvp = 3,
    ArenaPvp = 4,
    AlliancePvP = 5,
  }

  public enum CameraTypes {
    Cinematic = 0,
    Strategic = 1,
  }

  public enum ChestTypes {
    NormalChest = 0,
    FreeChest = 1,
    CrownChest = 2,
  }

  public enum EnergyTypes {
    PvEEnergy = 0,
    PvPEnergy = 1,
    EternalEnergy = 2,
  }

  /// <summary>
  /// Common, Rare and Epic tickets each have six variants in the order Ice, Fire, Elf, Orc, Pan,
  /// Creators, at 3 to 8, 9 to 14 and 15 to 20. For example, Ticket_Rare_Orc is 9 + 3 = 12.
  /// Ticket_Honor and Ticket_DummyEvent1 stand apart at 100 and 200.
  /// </summary>
  public enum GachaTicketTypes {
    Ticket_Common = 0,
    Ticket_Rare = 1,
    Ticket_Epic = 2,
    Ticket_Common_Ice = 3,
    Ticket_Common_Fire = 4,
    Ticket_Common_Elf = 5,
    Ticket_Common_Orc = 6,
    Ticket_Common_Pan = 7,
    Ticket_Common_Creators = 8,
    Ticket_Rare_Ice = 9,
    Ticket_Rare_Fire = 10,
    Ticket_Rare_Elf = 11,
    Ticket_Rare_Orc = 12,
    Ticket_Rare_Pan = 13,
    Ticket_Rare_Creators = 14,
    Ticket_Epic_Ice = 15,
    Ticket_Epic_Fire = 16,
    Ticket_Epic_Elf = 17,
    Ticket_Epic_Orc = 18,
    Ticket_Epic_Pan = 19,
    Ticket_Epic_Creators = 20,
    Ticket_Honor = 100,
    Ticket_DummyEvent1 = 200,
  }

  public enum GameEventTypes {
    PointEvent = 0,
  }

  /// <summary>
  /// Each Autoplay_ member is one more than its Only_Timecontrol_ partner, so the low bit is set
  /// exactly on the autoplay values: 3 is 2 plus 1, and 5 is 4 plus 1.
  /// </summary>
  public enum PlayerControlTypes {
    All_Off = 0,
    Only_Autoplay = 1,
    Only_Timecontrol_2x = 2,
    Autoplay_Timecontrol_2x = 3,
    Only_Timecontrol_3x = 4,
    Autoplay_Timecontrol_3x = 5,
  }

  public enum PrimeOfferEventTypes {
    PRIVATE_PRIME_TIME = 0,
    SPECIAL_OFFER_EVENT = 1,
    SPECIAL_INGAME_OFFER = 2,
  }

  public enum Rarities {
    Common = 0,
    Rare = 1,
    Epic = 2,
    Honor = 3,
  }

  /// <summary>
  /// Starts at 1, so the default 0 names no member; its SoftCurrency is 2, while
  /// CurrencyTypes.SoftCurrency is 1.
  /// </summary>
  public enum RewardInboxType {
    PlayerEnergy = 1,
    SoftCurrency = 2,
    HardCurrency = 3,
    Ticket = 4,
  }

  public enum RuneSets {
    NoneSet = 0,
    Life = 1,
    Attack = 2,
    Defense = 3,
    Power = 4,
    Resistance = 5,
    Speed = 6,
    Vampire = 7,
    Succubus = 8,
    Thorn = 9,
    Regeneration = 10,
    Traveller = 11,
  }

  public enum RuneTypes {
    NoneSlot = 0,
    Square = 1,
    Cross = 2,
    Triangle = 3,
    Star = 4,
    Diamond = 5,
    Flower = 6,
  }

  public enum StageInfos {
    Initial = 0,
    EarlyStage = 1,
    MidStage = 2,
    Everything = 3,
  }

  public enum TeamTypes {
    PvE = 0,
    PvP = 1,
  }

  public enum Worlds {
    Tutorial = 0,
    Forest = 1,
    Ice = 2,
    Orc = 3,
    Air = 4,
    Fire = 5,
    Pan = 6,
    Creator = 7,
    PvPWorld = 8,
  }

  #endregion
}

#endregion Designer generated code
