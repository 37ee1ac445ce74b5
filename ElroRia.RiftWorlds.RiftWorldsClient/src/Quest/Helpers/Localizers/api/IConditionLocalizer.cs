/*
 * Turns a quest condition type and its integer parameter into localizable text.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.Localizers.api
{
	public interface IConditionLocalizer
	{
		LocalizableText Localize(QuestConditionTypes conditionType, int conditionParameter);
	}
}
