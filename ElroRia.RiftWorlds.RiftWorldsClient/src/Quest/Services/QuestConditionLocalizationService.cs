/*
 * Turns a quest condition type and its parameter into localizable text by choosing a localizer for
 * that type and delegating to it. The table of localizers is built once in the constructor and
 * reused on every call.
 */
using System.Collections.Generic;

using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.Localizers;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.Localizers.api;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Services
{
    public class QuestConditionLocalizationService : BaseService
    {
        private readonly IConditionLocalizer defaultLocalizer;
        private readonly Dictionary<QuestConditionTypes, IConditionLocalizer> localizers;

        internal QuestConditionLocalizationService ()
        {
            defaultLocalizer = new DefaultConditionLocalizer();
            // Five condition types have their own localizers, and the dictionary compares keys
            // with the shared QuestConditionTypesComparer.
            localizers = new Dictionary<QuestConditionTypes, IConditionLocalizer>(QuestConditionTypesComparer.Instance)
            {
                { QuestConditionTypes.HeroSummoning, new HeroSummoningConditionLocalizer() },
                { QuestConditionTypes.PvEBattleWon, new PvEBattleWonConditionLocalizer() },
                { QuestConditionTypes.ChestOpening, new ChestOpeningConditionLocalizer() },
                { QuestConditionTypes.DungeonWon, new DungeonWonLocalizer() },
                { QuestConditionTypes.RunePowerUp, new RunePowerUpLocalizer() }
            };
        }

        public LocalizableText Localize(QuestConditionTypes conditionType, int conditionParameter)
        {
            IConditionLocalizer localizer;
            // Any type not in the table falls back to DefaultConditionLocalizer, which never adds
            // a suffix. Its key is just condition_<type name>, with the parameter still passed as
            // the format argument.
            if (!localizers.TryGetValue(conditionType, out localizer))
            {
                localizer = defaultLocalizer;
            }
            LocalizableText localizableText = localizer.Localize(conditionType, conditionParameter);
            return localizableText;
        }
    }
}
