/*
 * Returns the quest guide resolvers keyed by quest condition type, so there is at most one
 * resolver per type.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Services.api
{
	public interface IQuestGuideResolverProvider
	{
		Dictionary<QuestConditionTypes, IQuestGuideResolver> GetResolvers();
	}
}
