/*
 * Builds the localization key condition_<type name> for a quest condition. Subclasses append a
 * suffix only when their IsValidParameter accepts the parameter. The parameter is always passed as
 * the text's single format argument, whether or not it changed the key.
 */
using System.Text;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.Localizers.api;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.Localizers
{
    public abstract class BaseConditionLocalizer : IConditionLocalizer
    {
        public LocalizableText Localize(QuestConditionTypes conditionType, int conditionParameter)
        {
            StringBuilder textIdBuilder = GetDefaultTextId(conditionType);
            if (IsValidParameter(conditionParameter))
            {
                AddParameter(textIdBuilder, conditionParameter);
            }

            string textId = textIdBuilder.ToString();
            return new LocalizableText(textId, new object[] {conditionParameter});
        }

        protected abstract bool IsValidParameter(int conditionParameter);

        protected abstract void AddParameter(StringBuilder textIdBuilder, int conditionParameter);

        /// <summary>
        /// The interpolation uses the enum's name, so HeroSummoning gives
        /// "condition_HeroSummoning".
        /// </summary>
        private StringBuilder GetDefaultTextId(QuestConditionTypes conditionType)
        {
            return new StringBuilder($"condition_{conditionType}");
        }
    }
}
