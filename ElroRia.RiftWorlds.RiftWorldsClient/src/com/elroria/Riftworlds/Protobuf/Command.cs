#pragma warning disable 1591, 0612
#region Designer generated code

namespace Com.Elroria.Riftworlds.Protobuf {

  #region Enums
  /// <summary>
  /// Starts at 1, so default(CheatCommands), which is 0, names no member.
  /// </summary>
  public enum CheatCommands {
    AddCurrency = 1,
    SetCurrency = 2,
    AddTickets = 3,
    SetTickets = 4,
    AddEnergy = 5,
    SetEnergy = 6,
    AddHero = 7,
    AddRunes = 8,
    SetHeroLevel = 9,
    RemoveHeroes = 10,
    SetHeroStarLevel = 11,
    AddHeroXP = 12,
    reloadAllConfig = 13,
    uploadAllConfig = 14,
    AddPlayerXp = 15,
    AddRewardToInbox = 16,
    AddEnergyLimit = 17,
    UnlockAllPveProgress = 18,
    SetPveProgress = 19,
    SetQuest = 20,
    SetQuestByType = 21,
    Payment = 22,
    ResetPrimeday = 23,
    SetTutorial = 24,
    SetPaidAmount = 25,
    AddChest = 26,
    SetChestTimer = 27,
    SetCrownChestPoints = 28,
    SetNextFreeChestTimer = 29,
    SetCrownChestTimer = 30,
    SetIngameStoreRefreshTimer = 31,
    SetDay = 32,
    SetInboxTimer = 33,
    SetDateTime = 34,
    SetPvPOpponent = 35,
    ResetHighscore = 36,
    SetPvPScore = 37,
    AddEventPoint = 38,
  }

  /// <summary>
  /// Also starts at 1, so an unset value reads as 0 and matches no client type.
  /// </summary>
  public enum ClientTypes {
    Mobile = 1,
    Facebook = 2,
    Web = 3,
  }

  /// <summary>
  /// Zero-based and without gaps from 0 to 10; PlayerDelta is the default.
  /// </summary>
  public enum DeltaUpdateTypes {
    PlayerDelta = 0,
    HeroDelta = 1,
    TeamDelta = 2,
    ProgressDelta = 3,
    RewardInboxDelta = 4,
    RuneInventoryDelta = 5,
    LevelUpNotify = 6,
    PvPRankingsDelta = 7,
    ChestDelta = 8,
    IngameStoreDelta = 9,
    QuestDelta = 10,
  }

  /// <summary>
  /// NoPlayer is 0, so default(ErrorCodes) reads as NoPlayer rather than UnknownError. Codes 0 to
  /// 52 run without gaps, and UnknownError stands apart at 999.
  /// </summary>
  public enum ErrorCodes {
    NoPlayer = 0,
    NoHero = 1,
    NotEnoughPvEEnergy = 2,
    NotAllowedName = 3,
    VersionTooOld = 4,
    NotEnoughPvPEnergy = 5,
    InvalidTeam = 6,
    InvalidBattle = 7,
    NotEnoughTickets = 8,
    NotEnoughSoftCurrency = 9,
    NotEnoughHardCurrency = 10,
    InvalidReward = 11,
    InvalidHero = 12,
    InvalidLeader = 13,
    InvalidTeamComposition = 14,
    InvalidFoodHero = 15,
    InvalidParameters = 16,
    InvalidCheat = 17,
    BattleIsLocked = 18,
    InvalidLoginData = 19,
    InvalidChallenge = 20,
    InvalidToken = 21,
    InvalidRuneId = 22,
    ReachedHeroLimit = 23,
    InvalidTicketAmount = 24,
    InvalidQuest = 25,
    QuestAlreadyCollected = 26,
    QuestNotCompleted = 27,
    InvalidShopPackage = 28,
    AlreadyMaxLevel = 29,
    NotEnoughCheatPermissions = 30,
    AlreadyMaxCapacity = 31,
    NoOpponentFound = 32,
    NeverPlayPvP = 33,
    NoNameSet = 34,
    HighscoreServiceNotReachable = 35,
    NameTooShort = 36,
    NameTooLong = 37,
    pvp_record_details_notavailable = 38,
    InvalidChest = 39,
    CannotCollectYet = 40,
    ChestAlreadyUnlocked = 41,
    ChestAlreadyUnlocking = 42,
    OtherChestUnlockingInProgress = 43,
    ChestCollectHCMismatch = 44,
    LockedIngameStoreSlot = 45,
    AlreadyBought = 46,
    InvalidIngameStore = 47,
    InvalidIngameStoreSlot = 48,
    IngameStoreAlreadyUnlocked = 49,
    LevelIsTooLow = 50,
    UnlockPreviousSlotsFirst = 51,
    InvalidDailyDungeon = 52,
    /// <summary>
    /// Casting an int that has no member, such as 53, gives an unnamed ErrorCodes value, not this
    /// one, so code that wants a catch-all has to test Enum.IsDefined first.
    /// </summary>
    UnknownError = 999,
  }

  /// <summary>
  /// Numbers are grouped in blocks: 101 to 110 are Get data requests, 120 to 126 cover battles, and
  /// further blocks start at 150, 200, 250, 300, 350, 495, 600, 800 and 1000. No member is 0.
  /// </summary>
  public enum GameCommands {
    GetPlayerData = 101,
    GetHeroData = 102,
    GetTeamData = 103,
    GetBattleData = 104,
    GetPvEProgressData = 105,
    GetRewardInboxData = 106,
    GetRuneInventoryData = 107,
    GetPvPData = 108,
    GetChestInventoryData = 109,
    GetDailyDungeonProgressData = 110,
    StartPvEBattle = 120,
    FinishPvEBattle = 121,
    StartMatchMaking = 122,
    GetPvPLeaderBoard = 123,
    FinishPvPBattle = 124,
    GetPvPRecord = 125,
    HeroPlacement = 126,
    SetPlayerName = 150,
    ChangeTeamSetup = 151,
    SetPlayerStage = 152,
    SetRatingFinished = 153,
    RedeemHeroGachaTicket = 200,
    PowerUpHero = 250,
    EvolveHero = 251,
    SetHeroAsFavorite = 252,
    EquipRune = 253,
    UnequipRune = 254,
    SellRune = 255,
    PowerUpRune = 256,
    ReceiveReward = 300,
    CollectReward = 301,
    BuyIngameShopPackage = 302,
    CollectChest = 303,
    GetRewardInboxBrief = 304,
    NotifyNewRewardInbox = 305,
    GetIngameStore = 306,
    BuyIngameStoreItem = 307,
    UnlockIngameStoreSlot = 308,
    RefreshIngameStore = 309,
    CollectQuestReward = 350,
    GetQuests = 351,
    GetQuestLogs = 352,
    NotifyQuestUpdate = 353,
    TutorialFinished = 354,
    UnlockChest = 355,
    /// <summary>
    /// ResetTutorialProgress sits alone at 489, just before this block of 495 to 500.
    /// </summary>
    ResetTutorialProgress = 489,
    PrepareLogin = 495,
    Login = 496,
    Reconnect = 497,
    SendCheat = 498,
    VersionCheck = 499,
    Echo = 500,
    GetGameEvents = 600,
    PaymentReceived = 800,
    AsyncPrimeDay = 801,
    AsyncPrimeDayRewards = 802,
    AsyncNewsPopup = 803,
    AsyncGameEvents = 804,
    ASyncPointEventUpdated = 805,
    /// <summary>
    /// The Core_ prefixed commands fill 1000 to 1005, above every other command number.
    /// </summary>
    Core_PaymentPackageList = 1000,
    Core_VerifyPaymentReceipt = 1001,
    Core_OpenTransactionList = 1002,
    Core_FinishTransaction = 1003,
    Core_PrimeOffer = 1004,
    Core_FacebookRequestId = 1005,
  }

  /// <summary>
  /// Each version enum holds one member whose value is that version part: Major 0, Minor 2 and
  /// Patch 4, so (int)VersionMinor.Minor is 2.
  /// </summary>
  public enum VersionMajor {
    Major = 0,
  }

  public enum VersionMinor {
    Minor = 2,
  }

  public enum VersionPatch {
    Patch = 4,
  }

  #endregion
}

#endregion Designer generated code
