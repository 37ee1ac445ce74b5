/*
 * PvE progress and difficulty codes. Progress rises from Locked at 0 to WonInTimeWithoutLoss at 4;
 * None is 3, after Hard, so the default difficulty is Easy.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

namespace Com.Elroria.Riftworlds.Protobuf.Data.Pve {

  #region Enums
  public enum PvEBattleProgress {
    Locked = 0,
    Unlocked = 1,
    Won = 2,
    WonInTime = 3,
    WonInTimeWithoutLoss = 4,
  }

  public enum PvEDifficulties {
    Easy = 0,
    Normal = 1,
    Hard = 2,
    None = 3,
  }

  #endregion
}

#endregion Designer generated code
