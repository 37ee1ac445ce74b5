#pragma warning disable 1591, 0612
#region Designer generated code

namespace Com.Elroria.Riftworlds.Protobuf {

  #region Enums
  /// <summary>
  /// Log levels the client passes to Log for tutorial messages; never serialized.
  /// </summary>
  public enum LogHandle {
    FinishingTutorial = 1,
    NoTutorialLevelAvailable = 2,
    BattleTutorialDebug = 3,
  }

  #endregion
}

#endregion
