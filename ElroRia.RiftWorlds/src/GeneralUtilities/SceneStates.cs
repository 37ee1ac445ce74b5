/*
 * Lists scene, world-stage, battle-phase and popup states as an int-backed enum with implicit
 * values counting up from 0, so InitializationScreen is 0 and PrimeTimePopup is 56; the trailing
 * aliases add no new values.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities
{
    public enum SceneStates
    {
        /// <summary>
        /// No member sets a value, so inserting or reordering one renumbers every later member and
        /// changes any integer already stored for them.
        /// </summary>
        InitializationScreen,
        MainMetaLoop,
        HomeScreen,
        IceWorldStart,
        IceWorldMid,
        IceWorldEnd,
        FireWorldStart,
        FireWorldMid,
        FireWorldEnd,
        OrcWorldStart,
        OrcWorldMid,
        OrcWorldEnd,
        SkyWorldStart,
        SkyWorldMid,
        SkyWorldEnd,
        ForestWorldStart,
        ForestWorldMid,
        ForestWorldEnd,
        WorldMap,
        /// <summary>
        /// BattleSetup is 19 because nineteen members precede it; Lobby below therefore also equals
        /// 19.
        /// </summary>
        BattleSetup,
        ResultScreen,
        TeamSetup,
        HeroUpgrade,
        HeroDetails,
        Shop,
        Gacha,
        GachaVisualization,
        ShopBuyConfirmationPopup,
        ShopRedeemConfirmationPopup,
        HeroDetailsInfoPopup,
        HeroDetailsEquippedRunePopup,
        HeroDetailsInventoryRunePopup,
        BattlePauseMenuPopup,
        BattleDropPhase,
        BattleFightPhase,
        WorldSelect,
        QuestLog,
        RewardPopup,
        RuneEquipmentConfirmationPopup,
        RuneMaxlevelConfirmationPopup,
        RunePowerUpPopup,
        SettingsPopup,
        SelectLanguagePopup,
        BattlePlayground,
        BattlePlaygroundOverlay,
        MessageBoxPopup,
        PlayerLevelUpPopup,
        WorldMapLevelsListPopup,
        ErrorPopup,
        PvPHomeScreen,
        PvPLeaderboards,
        PvPMatchMaking,
        PvPResults,
        PvPRankChange,
        Runes,
        PrimeDayPopup,
        PrimeTimePopup,
        // Names used by code from other versions; an alias keeps the existing value.
        Lobby = BattleSetup,
        DailyRewardWindow = QuestLog,
        HeroesWindow = HeroUpgrade,
        Adventure = WorldMap,
        ShopWindow = Shop,
        GachaWindow = Gacha,
        HeroStoryPopup = HeroDetailsInfoPopup,
        RuneInfoDialog = HeroDetailsEquippedRunePopup,
        RuneServiceConfirmDialog = RuneEquipmentConfirmationPopup,
        /// <summary>
        /// Three names share this one value, so ToString on it may return any of them.
        /// </summary>
        RuneSellModalWindow = RuneEquipmentConfirmationPopup,
    }
}
