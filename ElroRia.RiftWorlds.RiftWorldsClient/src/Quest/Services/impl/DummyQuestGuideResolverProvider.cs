/*
 * Resolver provider that supplies no resolvers. Each call returns a new, empty map from quest
 * condition type to guide resolver, so no condition type has a resolver.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Services.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Services.impl
{
    public class DummyQuestGuideResolverProvider : ExternalService, IQuestGuideResolverProvider
    {
        public Dictionary<QuestConditionTypes, IQuestGuideResolver> GetResolvers()
        {
            return new Dictionary<QuestConditionTypes, IQuestGuideResolver>();
        }
    }
}
