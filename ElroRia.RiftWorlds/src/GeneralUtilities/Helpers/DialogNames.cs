namespace ElroRia.RiftWorlds.GeneralUtilities.Helpers
{
    /// <summary>
    /// Enum containing all possibles dialog ids and the prefab name
    /// DialogId must match the number of child - 1 else it will throw an error
    /// </summary>
    public enum DialogNames
    {
        /// <summary>
        /// Values are implicit, so inserting or reordering entries shifts every later id and its
        /// expected child index.
        /// </summary>
        HomeScreen,
        WorldMap,
        BattleSetup,
        ResultScreen,
        TeamSetup,
        HeroUpgrade,
        HeroDetails,
        Shop,
        Gacha,
        BattleDropPhase,
        BattleFightPhase,
        QuestLog,
        BattlePlaygroundOverlay,
        PvPHomeScreen,
        PvPLeaderboards,
        RewardInbox,
        PointEventLog,
        Credits,
        WndNews,
        NextWaveIndicator,
        WaifuCollection,
        EquipmentCollection,
        PvPResultScreenDialog,
        // Names used by code from other versions; an alias keeps the existing value.
        PveResult = ResultScreen,
        POST_MORTEM = ResultScreen,
        World = WorldMap,
        PvEDialog = WorldMap,
        BattleSelection = BattleSetup,
        TeamSetupDialog = TeamSetup,
        TeamLobby = HeroUpgrade,
        HeroLobby = HeroDetails,
        ShopDialog = Shop,
    }   
    
}
