/*
 * Quest condition, state, type and unlock codes.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

namespace Com.Elroria.Riftworlds.Protobuf.Data.Quests {

  #region Enums
  /// <summary>
  /// The Retroactive members at 20 to 26 repeat earlier condition names, and 28 and 29 extend
  /// HeroSummoning and RunePowerUp by name; NoneConditionType is the zero default.
  /// </summary>
  public enum QuestConditionTypes {
    NoneConditionType = 0,
    HeroSummoning = 1,
    HeroLevelUp = 2,
    HeroPowerUp = 3,
    HeroEvolving = 4,
    RunePowerUp = 5,
    BattleFinished = 6,
    QuestCompleted = 7,
    QuestTypeCompleted = 8,
    PvPBattleFinished = 9,
    HeroAddedToTeam = 10,
    RuneEquipped = 11,
    PvPBattleWon = 12,
    PvEBattleWon = 13,
    RuneGetting = 14,
    BuyHardCurrency = 15,
    DungeonFinished = 16,
    DungeonWon = 17,
    ChestHaving = 18,
    ChestOpening = 19,
    RetroactiveHeroLevelUp = 20,
    RetroactivePvEBattleFinished = 21,
    RetroactivePvEBattleWon = 22,
    RetroactivePvPBattleFinished = 23,
    RetroactivePvPBattleWon = 24,
    RetroactiveDungeonFinished = 25,
    RetroactiveDungeonWon = 26,
    EventPointReached = 27,
    HeroSummoningWithExactStarLevel = 28,
    RunePowerUpWithLevelMinAndMax = 29,
  }

  /// <summary>
  /// Starts at 1, so the default 0 names no state; Active is 5, numbered after Collected.
  /// </summary>
  public enum QuestStates {
    Initial = 1,
    Started = 2,
    Completed = 3,
    Collected = 4,
    Active = 5,
  }

  /// <summary>
  /// Unknown here and NoneUnlockType below are the zero defaults of their enums.
  /// </summary>
  public enum QuestTypes {
    Unknown = 0,
    Guide = 1,
    Epic = 2,
    Daily = 3,
    Weekly = 4,
    Monthly = 5,
    Event = 6,
  }

  public enum QuestUnlockTypes {
    NoneUnlockType = 0,
    PlayerLevel = 1,
    TutorialFinished = 2,
  }

  #endregion
}

#endregion Designer generated code
