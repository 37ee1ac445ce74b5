/*
 * Maps quest condition types to the resolvers that open the matching dialog. The map is built on
 * the first GetResolvers call, and the same dictionary is returned afterwards, so a change one
 * caller makes to it is seen by every later caller.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Services.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;

namespace ElroRia.RiftWorlds.Assets.Scripts.Quest
{
    /// <summary>
    /// The dialog each quest condition guides the player to: the hero upgrade and rune screens for
    /// hero and rune conditions, the world map for battles, the gacha for summoning and the shop for
    /// buying hard currency.
    /// </summary>
    public class UnityQuestGuideResolverProvider : ExternalService, IQuestGuideResolverProvider
    {
        private Dictionary<QuestConditionTypes, IQuestGuideResolver> resolvers;

        public Dictionary<QuestConditionTypes, IQuestGuideResolver> GetResolvers()
        {
            // The map is built lazily, only once; no resolver exists until the first request.
            if (resolvers == null)
            {
                // There is one instance each for hero upgrades, runes and the world map, and
                // several condition types point at the same instance.
                var heroUpgrade = new HeroUpgradeDialogGuideResolver();
                var runes = new RuneDialogGuideResolver();
                var worldMap = new WorldMapGuideResolver();
                // Ten condition types are mapped, and any other type has no entry. A key added
                // twice here would throw ArgumentException when the map is first built.
                resolvers = new Dictionary<QuestConditionTypes, IQuestGuideResolver>
                {
                    { QuestConditionTypes.HeroLevelUp, heroUpgrade },
                    { QuestConditionTypes.HeroPowerUp, heroUpgrade },
                    { QuestConditionTypes.HeroEvolving, heroUpgrade },
                    { QuestConditionTypes.RunePowerUp, runes },
                    { QuestConditionTypes.RuneEquipped, runes },
                    { QuestConditionTypes.BattleFinished, worldMap },
                    { QuestConditionTypes.PvEBattleWon, worldMap },
                    { QuestConditionTypes.HeroSummoning, new SceneOnlyGuideResolver(DialogNames.Gacha) },
                    { QuestConditionTypes.PvPBattleWon, new SceneOnlyGuideResolver(DialogNames.PvPHomeScreen) },
                    { QuestConditionTypes.BuyHardCurrency, new ShopGuideResolver(ResourceTypes.HardCurrency) }
                };
            }
            return resolvers;
        }
    }
}
