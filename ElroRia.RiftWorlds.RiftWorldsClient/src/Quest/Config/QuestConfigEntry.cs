/*
 * Registers what the quest feature uses with the shared registries: signals and the commands they
 * trigger, the configuration service, the QuestModel, the guide and text services, the handlers
 * for server responses and the handler for quest delta updates. The response commands fetch
 * QuestModel and their signals from these registries, so these bindings must exist before a quest
 * response is handled. Requests go out through the request signals bound to commands, and replies
 * come back through the GameCommands mapping.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Commands.Deltas;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using QuestConditionTypes = Com.Elroria.Riftworlds.Protobuf.Data.Quests.QuestConditionTypes;
using QuestTypes = Com.Elroria.Riftworlds.Protobuf.Data.Quests.QuestTypes;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Config
{
    internal class QuestConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            SignalRegistry.Bind(new GetQuestsRequestSignal(), new GetQuestsRequestCommand());
            // Bound without a command, so dispatching it only reaches its listeners. The same
            // holds for the quest log and guide update signals and the reward response signal.
            SignalRegistry.Bind(new GetQuestsResponseSignal());
            SignalRegistry<IList<QuestTypes>>.Bind(new GetQuestLogRequestSignal(), new GetQuestLogRequestCommand());
            SignalRegistry.Bind(new QuestLogUpdatedSignal());
            SignalRegistry.Bind(new GuideQuestsUpdatedSignal());
            SignalRegistry<int>.Bind(new CollectQuestRewardRequestSignal(), new CollectQuestRewardRequestCommand());
            SignalRegistry<RewardVO>.Bind(new CollectQuestRewardResponseSignal());
            // Unlike the plain notification signals, QuestsUpdatedSignal also runs
            // QuestsUpdatedCommand each time the quest update response dispatches it with the
            // changed quests.
            SignalRegistry<IList<QuestVO>>.Bind(new QuestsUpdatedSignal(), new QuestsUpdatedCommand());
			SignalRegistry<QuestConditionTypes, int>.Bind(new GuidePlayerSignal(), new GuidePlayerCommand());
        }
        
        public override void SetupConfigurationServiceBindings()
        {
            ServiceRegistry.Bind(new QuestConfigurationService());
        }

        public override void SetupModelBindings()
        {
            ModelRegistry.Bind(new QuestModel());
        }

        public override void SetupServicesBindings()
        {
            // A single GuideService instance is both registered and passed to GuideQuestService,
            // so the registry and GuideQuestService share that one object.
            var guideService = new GuideService();
            ServiceRegistry.Bind(guideService);
            ServiceRegistry.Bind(new GuideQuestService(guideService));
            ServiceRegistry.Bind(new QuestTextIdService());
            ServiceRegistry.Bind(new QuestConditionLocalizationService());
        }

        public override void SetupServerCommandBindings()
        {
            // ServerCommandModel is read from the registry, so it must already be bound. Each
            // GameCommands value selects the command that handles its reply, and GetQuests goes to
            // GetGuideQuestsResponseCommand, which reads the message's guide quests.
            var serverCommandModel = ModelRegistry.Get<ServerCommandModel>();
            serverCommandModel.MapServerResponseCommand(GameCommands.GetQuests, new GetGuideQuestsResponseCommand());
            serverCommandModel.MapServerResponseCommand(GameCommands.GetQuestLogs, new GetQuestLogResponseCommand());
            serverCommandModel.MapServerResponseCommand(GameCommands.CollectQuestReward, new CollectQuestRewardResponseCommand());
            serverCommandModel.MapServerResponseCommand(GameCommands.NotifyQuestUpdate, new QuestUpdatedAsyncResponseCommand());
        }

        public override void SetupEntityUpdateBindings()
        {
            var entitiesUpdateModel = ModelRegistry.Get<EntitiesUpdateModel>();

            // Quest delta updates arriving through the shared EntitiesUpdateModel are routed to
            // UpdateQuestEntitiesCommand.
            entitiesUpdateModel.MapEntityUpdateCommand(DeltaUpdateTypes.QuestDelta, new UpdateQuestEntitiesCommand());
        }
    }         
}
