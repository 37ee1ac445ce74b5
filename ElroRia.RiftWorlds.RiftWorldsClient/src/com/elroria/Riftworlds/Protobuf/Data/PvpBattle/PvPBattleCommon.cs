/*
 * Arena, leaderboard and league codes for PvP.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

namespace Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle {

  #region Enums
  /// <summary>
  /// Shares names with Worlds members but not their numbers: Air is 0 here and 4 in Worlds, so
  /// convert between the two by name, not by int.
  /// </summary>
  public enum ArenaTypes {
    Air = 0,
    Ice = 1,
    Orc = 2,
    Forest = 3,
    Fire = 4,
  }

  public enum PvPLeaderBoardType {
    League = 0,
    Global = 1,
    Daily = 2,
  }

  /// <summary>
  /// Eight tiers take three consecutive values each, from Bronze_1 at 0 to Master_3 at 23. Legend_1
  /// and Champion_1 follow, and None is 99, so the default is Bronze_1.
  /// </summary>
  public enum PvPLeagues {
    Bronze_1 = 0,
    Bronze_2 = 1,
    Bronze_3 = 2,
    Silver_1 = 3,
    Silver_2 = 4,
    Silver_3 = 5,
    Gold_1 = 6,
    Gold_2 = 7,
    Gold_3 = 8,
    Platinum_1 = 9,
    Platinum_2 = 10,
    Platinum_3 = 11,
    Diamond_1 = 12,
    Diamond_2 = 13,
    Diamond_3 = 14,
    Crystal_1 = 15,
    Crystal_2 = 16,
    Crystal_3 = 17,
    Expert_1 = 18,
    Expert_2 = 19,
    Expert_3 = 20,
    Master_1 = 21,
    Master_2 = 22,
    Master_3 = 23,
    Legend_1 = 24,
    Champion_1 = 25,
    None = 99,
  }

  #endregion
}

#endregion Designer generated code
