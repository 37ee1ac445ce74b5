/*
 * Declares the balancing data sources as static readonly WorksheetAccessData fields, one per
 * worksheet, plus three string constants; the class has no methods and only builds these
 * descriptors. Each descriptor gets a leading name, a WorksheetModes value, a boolean flag, in
 * some entries an extra string such as "id", "ConfigName", "version" or "heroId", then a
 * spreadsheet title, a target file name and a spreadsheet URL. The fields are grouped by game area
 * rather than by spreadsheet, so one spreadsheet title such as BaseConfig appears in several
 * groups. Each instance is built once during type initialization, and the field references cannot
 * be reassigned afterwards.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.Helper
{
    /// <summary>
    ///   Using Json storage to read the data from because of performance reasons. 
    ///   To get the data from the google sheets directly the Google API would be needed on the client which is not welcomed.
    /// </summary>
    public static class RiftWorldsBalancing
    {
        /// <summary>
        /// These three values are compile-time constants, so any assembly that references them
        /// embeds the literal when it is compiled; a change here reaches those assemblies only
        /// after they are rebuilt. Nothing in this class reads them.
        /// </summary>
        public const string ClientAppName = "YOUR_CLIENT_APP_NAME";
        public const string ClientId      = "YOUR_CLIENT_ID.apps.googleusercontent.com";
        public const string ClientSecret  = "YOUR_CLIENT_SECRET";


        /// <summary>
        /// balancing version (increasing number) used to compare local file with read from external source
        /// </summary>
        public static readonly WorksheetAccessData BalancingVersion = new WorksheetAccessData("BalancingVersion", WorksheetModes.JsonMappingToVO, true, "version", "RiftWorlds BaseConfig", "BalancingVersion.json", "https://docs.google.com/spreadsheets/d/BASE_CONFIG_SHEET_ID/edit#gid=1281823391");

        /// <summary>
        /// Configuration of player resources (mainly from refactoring with backward compability. 
        /// There are no changes needed as it reads directly from other external file.
        /// </summary>
        public static readonly WorksheetAccessData StarterConfig = new WorksheetAccessData("StarterConfiguration", WorksheetModes.JsonMappingToVO, true, "ConfigName", "RiftWorlds BaseConfig", "StarterConfig.json", "https://docs.google.com/spreadsheets/d/BASE_CONFIG_SHEET_ID/edit#gid=2113217456");
        

        /// <summary>
        /// Hero balancing file for enumeration of hero move speeds.
        /// </summary>
        public static readonly WorksheetAccessData MoveSpeeds  = new WorksheetAccessData("enum_MoveSpeeds", WorksheetModes.JsonMappingToVO, true, "RiftWorlds HeroConfig", "MoveSpeeds.json", "https://docs.google.com/spreadsheets/d/HERO_CONFIG_SHEET_ID/edit#gid=637281060");
        /// <summary>
        /// Heroes and MoveSpeeds name the same spreadsheet title but write different files. Heroes
        /// passes an extra "id" string before the title, while MoveSpeeds passes one argument
        /// fewer, so both argument shapes are used within one spreadsheet.
        /// </summary>
        public static readonly WorksheetAccessData Heroes      = new WorksheetAccessData("Heroes", WorksheetModes.JsonMappingToVO, true, "id", "RiftWorlds HeroConfig", "HeroBalancing.json", "https://docs.google.com/spreadsheets/d/HERO_CONFIG_SHEET_ID/edit#gid=0");
        /// <summary>
        /// HeroTypes is another shorter entry under the hero spreadsheet title. Its target name
        /// ends in .cs rather than .json, so this class does not fix the file suffix.
        /// </summary>
        public static readonly WorksheetAccessData HeroTypes   = new WorksheetAccessData("enum_HeroTypes", WorksheetModes.JsonMappingToVO, true, "RiftWorlds HeroConfig", "HeroTypes.cs", "https://docs.google.com/spreadsheets/d/EFFECTS_SHEET_ID/edit");


        /// <summary>
        /// Skill and effect balancing
        /// </summary>
        public static readonly WorksheetAccessData Skills           = new WorksheetAccessData("skills", WorksheetModes.JsonMappingToVO, true, "id", "RiftWorlds SkillConfig", "SkillBalancing.json", "https://docs.google.com/spreadsheets/d/SKILL_CONFIG_SHEET_ID/edit");
        /// <summary>
        /// SkillSystemConfig names the BaseConfig spreadsheet title and the "ConfigName" string,
        /// which matches StarterConfig rather than the SkillConfig entries beside it.
        /// </summary>
        public static readonly WorksheetAccessData SkillSystemConfig = new WorksheetAccessData("SkillSystem", WorksheetModes.JsonMappingToVO, true, "ConfigName", "RiftWorlds BaseConfig", "SkillSystemConfig.json", "https://docs.google.com/spreadsheets/d/BASE_CONFIG_SHEET_ID/edit#gid=2003016728");
        /// <summary>
        /// SkillEffects shares the SkillConfig spreadsheet title and the "id" string with Skills.
        /// The two differ in leading name, target file and spreadsheet URL.
        /// </summary>
        public static readonly WorksheetAccessData SkillEffects     = new WorksheetAccessData("effects", WorksheetModes.JsonMappingToVO, true, "id", "RiftWorlds SkillConfig", "EffectBalancing.json", "https://docs.google.com/spreadsheets/d/EFFECTS_SHEET_ID/edit#gid=61198987");


        /// <summary>
        /// Battle Locations
        /// </summary>
        public static readonly WorksheetAccessData BattleLayoutConfig   = new WorksheetAccessData("BattleLayouts", WorksheetModes.JsonMappingToVO, true, "id", "RiftWorlds BattleLocationsConfig", "BattleLayouts.json", "https://docs.google.com/spreadsheets/d/BATTLE_LOCATIONS_SHEET_ID");
        /// <summary>
        /// BattleLocationConfig and BattleLayoutConfig share both the spreadsheet title and the
        /// URL, so only the leading name and the target file tell the two entries apart.
        /// </summary>
        public static readonly WorksheetAccessData BattleLocationConfig = new WorksheetAccessData("BattleLocations", WorksheetModes.JsonMappingToVO, true, "id", "RiftWorlds BattleLocationsConfig", "BattleLocations.json", "https://docs.google.com/spreadsheets/d/BATTLE_LOCATIONS_SHEET_ID");


        /// <summary>
        /// Energy balancing
        /// </summary>
        public static readonly WorksheetAccessData EnergyConfig = new WorksheetAccessData("EnergyConfig", WorksheetModes.JsonMappingToVO, false, "RiftWorlds BaseConfig", "EnergyConfiguration.json", "https://docs.google.com/spreadsheets/d/BASE_CONFIG_SHEET_ID/edit#gid=1740663774");


        /// <summary>
        /// Tutorial
        /// </summary>
        public static readonly WorksheetAccessData TutorialConfig     = new WorksheetAccessData("TutorialConfig", WorksheetModes.JsonMappingToVO, true, "RiftWorlds TutorialConfig", "TutorialConfig.json", "https://docs.google.com/spreadsheets/d/TUTORIAL_CONFIG_SHEET_ID/edit#gid=0");
        /// <summary>
        /// TutorialWaveConfig and TutorialZoneConfig take the AdventurePvEConfig spreadsheet title,
        /// not the TutorialConfig title used by TutorialConfig. They pass no extra key string,
        /// unlike the ZoneConfig and WaveConfig entries under the same title.
        /// </summary>
        public static readonly WorksheetAccessData TutorialWaveConfig = new WorksheetAccessData("WaveConfig_Tutorial", WorksheetModes.JsonMappingToVO, true, "RiftWorlds AdventurePvEConfig", "TutorialWaves.json", "https://docs.google.com/spreadsheets/d/ADVENTURE_PVE_SHEET_ID/edit#gid=1034989183");
        public static readonly WorksheetAccessData TutorialZoneConfig = new WorksheetAccessData("Zone_Tutorial_Easy_DefaultZone", WorksheetModes.JsonMappingToVO, true, "RiftWorlds AdventurePvEConfig", "Zone_Tutorial.json", "https://docs.google.com/spreadsheets/d/ADVENTURE_PVE_SHEET_ID/edit#gid=1401152082");

        /// <summary>
        /// Adventure PvE Balancing
        /// </summary>
        public static readonly WorksheetAccessData ZoneConfig = new WorksheetAccessData("ZoneConfig", WorksheetModes.JsonMappingToVO, true, "id", "RiftWorlds AdventurePvEConfig", "ZoneConfig.json", "https://docs.google.com/spreadsheets/d/ADVENTURE_PVE_SHEET_ID/edit#gid=1520241653");
        /// <summary>
        /// The leading names "ZoneConfig" and "WaveConfig" recur in the PvP group under a different
        /// spreadsheet title and target file. A leading name alone therefore does not identify an
        /// entry here, and anything keyed on it alone would merge these pairs.
        /// </summary>
        public static readonly WorksheetAccessData WaveConfig = new WorksheetAccessData("WaveConfig", WorksheetModes.JsonMappingToVO, true, "id", "RiftWorlds AdventurePvEConfig", "Waves.json", "https://docs.google.com/spreadsheets/d/ADVENTURE_PVE_SHEET_ID/edit#gid=1520241653");
        
        /// <summary>
        /// Adventure Pvp Balancing
        /// </summary>
        public static readonly WorksheetAccessData PvPConfig     = new WorksheetAccessData("PvPConfig", WorksheetModes.JsonMappingToVO, true, "RiftWorlds PvPConfig", "Pvp/PvPConfig.json", "https://docs.google.com/spreadsheets/d/PVP_CONFIG_SHEET_ID/edit#gid=81484477");
        /// <summary>
        /// Target names in this group include a Pvp/ subfolder, so the file argument can carry a
        /// relative path rather than a bare name. Quests/QuestConfig.json below does the same.
        /// </summary>
        public static readonly WorksheetAccessData PvPZoneConfig = new WorksheetAccessData("ZoneConfig", WorksheetModes.JsonMappingToVO, true, "id", "RiftWorlds PvPConfig", "Pvp/PvPZoneConfig.json", "https://docs.google.com/spreadsheets/d/PVP_CONFIG_SHEET_ID/edit#gid=1467745401");
        /// <summary>
        /// PvPWaveConfig mirrors WaveConfig argument for argument, except for the PvP spreadsheet
        /// title, the target path and the URL.
        /// </summary>
        public static readonly WorksheetAccessData PvPWaveConfig = new WorksheetAccessData("WaveConfig", WorksheetModes.JsonMappingToVO, true, "id", "RiftWorlds PvPConfig", "Pvp/PvPWaveConfig.json", "https://docs.google.com/spreadsheets/d/PVP_CONFIG_SHEET_ID/edit#gid=1520241653");

        /// <summary>
        /// Shop
        /// </summary>
        public static readonly WorksheetAccessData ShopConfig = new WorksheetAccessData("ShopConfig", WorksheetModes.JsonMappingToVO, true, "id", "RiftWorlds ShopConfig", "Shop.json", "https://docs.google.com/spreadsheets/d/SHOP_CONFIG_SHEET_ID/edit");

        /// <summary>
        /// Rewards
        /// </summary>
        public static readonly WorksheetAccessData RewardsConfig = new WorksheetAccessData("RewardConfig_Default", WorksheetModes.JsonMappingToVO, true, "id", "RiftWorlds RewardConfig", "Rewards.json", "https://docs.google.com/spreadsheets/d/REWARD_CONFIG_SHEET_ID/edit#gid=0");

        /// <summary>
        /// Gacha
        /// </summary>
        public static readonly WorksheetAccessData GachaTicketConfig = new WorksheetAccessData("HeroTickets", WorksheetModes.JsonMappingToVO, true, "id", "RiftWorlds TicketConfig", "GachaTicketConfig.json", "https://docs.google.com/spreadsheets/d/TICKET_CONFIG_SHEET_ID/edit#gid=0");
        
        /// <summary>
        /// GachaPoolConfig shares the TicketConfig spreadsheet title with GachaTicketConfig but
        /// passes no extra key string, while GachaTicketConfig passes "id".
        /// </summary>
        public static readonly WorksheetAccessData GachaPoolConfig = new WorksheetAccessData("TicketPools", WorksheetModes.JsonMappingToVO, true, "RiftWorlds TicketConfig", "GachaPoolConfig.json", "https://docs.google.com/spreadsheets/d/TICKET_CONFIG_SHEET_ID/edit#gid=2136449273");

        /// <summary>
        /// Quest
        /// </summary>
        public static readonly WorksheetAccessData QuestConfig = new WorksheetAccessData("Quests", WorksheetModes.JsonMappingToVO, true, "id", "Riftworlds QuestConfig", "Quests/QuestConfig.json", "https://docs.google.com/spreadsheets/d/QUEST_CONFIG_SHEET_ID/edit#gid=0");

        /// <summary>
        /// Player Progress
        /// </summary>
        public static readonly WorksheetAccessData PlayerXpLookUp = new WorksheetAccessData("lookup_RequiredXp", WorksheetModes.JsonMappingToVO, false, "RiftWorlds PlayerProgressConfig", "PlayerXpProgressLookup.json", "https://docs.google.com/spreadsheets/d/PLAYER_PROGRESS_SHEET_ID/edit#gid=1199618092");

        /// <summary>
        /// Hero Progression
        /// </summary>
        public static readonly WorksheetAccessData PowerUpXPGainLookup   = new WorksheetAccessData("lookup_PowerUpXpGain", WorksheetModes.JsonDictionariesForInty32Keys, false, "RiftWorlds HeroProgressConfig", "PowerUpXPGainLookup.json", "https://docs.google.com/spreadsheets/d/HERO_PROGRESS_SHEET_ID/edit#gid=2074584045");
        /// <summary>
        /// The hero progression lookups use WorksheetModes.JsonDictionariesForInty32Keys. Every
        /// entry in this class with that mode passes false for the flag and omits the extra key
        /// string. Outside that mode, only EnergyConfig and PlayerXpLookUp have the same
        /// false-and-no-key combination.
        /// </summary>
        public static readonly WorksheetAccessData PowerUpCostsLookup    = new WorksheetAccessData("lookup_PowerUpCosts", WorksheetModes.JsonDictionariesForInty32Keys, false, "RiftWorlds HeroProgressConfig", "PowerUpCosts.json", "https://docs.google.com/spreadsheets/d/HERO_PROGRESS_SHEET_ID/edit#gid=1291647669");
        /// <summary>
        /// RequiredXpLookup reuses the leading name "lookup_RequiredXp" from PlayerXpLookUp. It
        /// differs in spreadsheet title (HeroProgressConfig), in mode (dictionary rather than
        /// JsonMappingToVO) and in target file (HeroXpProgressLookup.json instead of
        /// PlayerXpProgressLookup.json).
        /// </summary>
        public static readonly WorksheetAccessData RequiredXpLookup      = new WorksheetAccessData("lookup_RequiredXp", WorksheetModes.JsonDictionariesForInty32Keys, false, "RiftWorlds HeroProgressConfig", "HeroXpProgressLookup.json", "https://docs.google.com/spreadsheets/d/HERO_PROGRESS_SHEET_ID/edit#gid=1199618092");
        /// <summary>
        /// AttributeProgressLookup completes the four hero lookups. All four share the spreadsheet
        /// title and differ in leading name, target file and URL.
        /// </summary>
        public static readonly WorksheetAccessData AttributeProgressLookup = new WorksheetAccessData("lookup_AttributeProgress", WorksheetModes.JsonDictionariesForInty32Keys, false, "RiftWorlds HeroProgressConfig", "AttributeProgressLookup.json", "https://docs.google.com/spreadsheets/d/HERO_PROGRESS_SHEET_ID/edit#gid=1582434704");
        /// <summary>
        /// EvolutionCosts comes from the same spreadsheet title as the lookups above, yet it uses
        /// JsonMappingToVO with the flag set to true. Mode and flag are therefore chosen per
        /// worksheet, not per spreadsheet.
        /// </summary>
        public static readonly WorksheetAccessData EvolutionCosts        = new WorksheetAccessData("EvolutionCosts", WorksheetModes.JsonMappingToVO, true, "RiftWorlds HeroProgressConfig", "EvolutionCosts.json", "https://docs.google.com/spreadsheets/d/HERO_PROGRESS_SHEET_ID/edit#gid=545595953");

        /// <summary>
        /// Rune Balancing
        /// </summary>
        public static readonly WorksheetAccessData RuneDropConfig              = new WorksheetAccessData("RuneDropConfigs", WorksheetModes.JsonMappingToVO, true, "id", "RiftWorlds RuneConfig", "RuneDropConfig.json", "https://docs.google.com/spreadsheets/d/RUNE_CONFIG_SHEET_ID/edit#gid=791683728");
        /// <summary>
        /// Every rune entry names the RuneConfig spreadsheet title. RuneDropConfig, RuneSetsConfig
        /// and RuneTypesConfig pass "id"; the effect, unequip, sell-cost and upgrade entries pass
        /// no extra key string.
        /// </summary>
        public static readonly WorksheetAccessData RuneSetsConfig              = new WorksheetAccessData("RuneSets", WorksheetModes.JsonMappingToVO, true, "id", "RiftWorlds RuneConfig", "RuneSetsConfig.json", "https://docs.google.com/spreadsheets/d/RUNE_CONFIG_SHEET_ID/edit#gid=618532937");
        /// <summary>
        /// RunePrimaryEffects, RuneInnateEffects and RuneSecondaryEffects are separate worksheets
        /// written to separate files. Each has the flag set to true and no key string.
        /// </summary>
        public static readonly WorksheetAccessData RunePrimaryEffects          = new WorksheetAccessData("PrimaryEffects", WorksheetModes.JsonMappingToVO, true, "RiftWorlds RuneConfig", "RunePrimaryEffects.json", "https://docs.google.com/spreadsheets/d/RUNE_CONFIG_SHEET_ID/edit#gid=1455800538");
        public static readonly WorksheetAccessData RuneInnateEffects           = new WorksheetAccessData("InnateEffects", WorksheetModes.JsonMappingToVO, true, "RiftWorlds RuneConfig", "RuneInnateEffects.json", "https://docs.google.com/spreadsheets/d/RUNE_CONFIG_SHEET_ID/edit#gid=779096593");
        public static readonly WorksheetAccessData RuneSecondaryEffects        = new WorksheetAccessData("SecondaryEffects", WorksheetModes.JsonMappingToVO, true, "RiftWorlds RuneConfig", "RuneSecondaryEffects.json", "https://docs.google.com/spreadsheets/d/RUNE_CONFIG_SHEET_ID/edit#gid=277926980");
        public static readonly WorksheetAccessData RuneTypesConfig             = new WorksheetAccessData("RuneTypes", WorksheetModes.JsonMappingToVO, true, "id", "RiftWorlds RuneConfig", "RuneTypesConfig.json", "https://docs.google.com/spreadsheets/d/RUNE_CONFIG_SHEET_ID/edit#gid=0");
        /// <summary>
        /// RuneUnequipCosts stands apart from the sell-cost block below but has the same form: no
        /// key string and the flag set to true.
        /// </summary>
        public static readonly WorksheetAccessData RuneUnequipCosts            = new WorksheetAccessData("RuneUnequipCosts", WorksheetModes.JsonMappingToVO, true, "RiftWorlds RuneConfig", "RuneUnequipCosts.json", "https://docs.google.com/spreadsheets/d/RUNE_CONFIG_SHEET_ID/edit#gid=1407573044");
        
        /// <summary>
        /// Each of the four sell-cost entries reads one worksheet into a file named after its
        /// leading name. This class keeps them independent and defines no relation between the set
        /// costs and the three factor tables.
        /// </summary>
        public static readonly WorksheetAccessData RuneSellCostsSet            = new WorksheetAccessData("RuneSellCostsSet", WorksheetModes.JsonMappingToVO, true, "RiftWorlds RuneConfig", "RuneSellCostsSet.json", "https://docs.google.com/spreadsheets/d/RUNE_CONFIG_SHEET_ID/edit#gid=936055778");
        public static readonly WorksheetAccessData RuneSellCostsPositionFactor = new WorksheetAccessData("RuneSellCostsPositionFactor", WorksheetModes.JsonMappingToVO, true, "RiftWorlds RuneConfig", "RuneSellCostsPositionFactor.json", "https://docs.google.com/spreadsheets/d/RUNE_CONFIG_SHEET_ID/edit#gid=1441454713");
        public static readonly WorksheetAccessData RuneSellCostsStarGradeFactor = new WorksheetAccessData("RuneSellCostsStarGradeFactor", WorksheetModes.JsonMappingToVO, true, "RiftWorlds RuneConfig", "RuneSellCostsStarGradeFactor.json", "https://docs.google.com/spreadsheets/d/RUNE_CONFIG_SHEET_ID/edit#gid=1050155066");
        public static readonly WorksheetAccessData RuneSellCostsStatusFactor   = new WorksheetAccessData("RuneSellCostsStatusFactor", WorksheetModes.JsonMappingToVO, true, "RiftWorlds RuneConfig", "RuneSellCostsStatusFactor.json", "https://docs.google.com/spreadsheets/d/RUNE_CONFIG_SHEET_ID/edit#gid=576709171");

        /// <summary>
        /// The three rune upgrade lookups return to dictionary mode with the flag false, the same
        /// pattern as the hero progression lookups. Each target name is its field name plus .json.
        /// </summary>
        public static readonly WorksheetAccessData RuneUpgradeSCCostLookUp            = new WorksheetAccessData("RuneUpgradeSCCost", WorksheetModes.JsonDictionariesForInty32Keys, false, "RiftWorlds RuneConfig", "RuneUpgradeSCCostLookUp.json", "https://docs.google.com/spreadsheets/d/RUNE_CONFIG_SHEET_ID/edit#gid=66798115");
        public static readonly WorksheetAccessData RuneUpgradeHCCostLookUp            = new WorksheetAccessData("RuneUpgradeHCCost", WorksheetModes.JsonDictionariesForInty32Keys, false, "RiftWorlds RuneConfig", "RuneUpgradeHCCostLookUp.json", "https://docs.google.com/spreadsheets/d/RUNE_CONFIG_SHEET_ID/edit#gid=674946773");
        public static readonly WorksheetAccessData RuneUpgradeProbabilitiesLookUp     = new WorksheetAccessData("RuneUpgradeProbabilities", WorksheetModes.JsonDictionariesForInty32Keys, false, "RiftWorlds RuneConfig", "RuneUpgradeProbabilitiesLookUp.json", "https://docs.google.com/spreadsheets/d/RUNE_CONFIG_SHEET_ID/edit#gid=991814826");
        
        /// <summary>
        /// Hero Priority Config
        /// </summary>
        public static readonly WorksheetAccessData HeroCameraPriorityConfig = new WorksheetAccessData("HeroCameraConfig", WorksheetModes.JsonMappingToVO, true, "heroId", "RiftWorlds CameraConfig", "HeroCameraConfig.json", "https://docs.google.com/spreadsheets/d/CAMERA_CONFIG_SHEET_ID/edit#gid=0");

        //prime day config
        public static readonly WorksheetAccessData PrimeDayConfig = new WorksheetAccessData("PrimeDayConfig", WorksheetModes.JsonMappingToVO, true, "id", "RiftWorlds PrimeDayConfig", "PrimeDayConfig.json", "https://docs.google.com/spreadsheets/d/PRIME_DAY_CONFIG_SHEET_ID/edit#gid=0");
    }
}
