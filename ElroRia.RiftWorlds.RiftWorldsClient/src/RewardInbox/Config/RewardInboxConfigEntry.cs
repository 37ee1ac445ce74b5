/*
 * Registers the reward inbox feature with the game's registries. It pairs inbox signals with
 * commands, binds the inbox service and model, maps server responses for the inbox game commands,
 * and maps inbox delta updates. Each Setup method fills one registry. The server command and
 * entity update setups fetch ServerCommandModel and EntitiesUpdateModel from ModelRegistry, so
 * they rely on those models already being bound.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Config
{
    using System.Collections.Generic;
    using Communication;
    using Communication.Config;
    using Communication.Manage;
    using Commands.Server;
    using Commands;
    using Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata;
    using Commands.Delta;
    using EntitiesUpdate.Model;
    using Model;
    using Network.Model;
    using Reward.VOs;
    using RewardInbox.Signals;
    using Services;
    using Signals.Server;
    using VOs;

    class RewardInboxConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            // Each request signal is paired with the command bound to it.
            SignalRegistry.Bind(new GetRewardInboxDataRequestSignal(), new GetRewardInboxDataRequestCommand());
            SignalRegistry.Bind(new GetRewardInboxBriefDataRequestSignal(), new GetRewardInboxBriefRequestCommand());
            // Bound with no command, as are RewardInboxUpdatedSignal,
            // UpdateRewardInboxExpirationTimesSignal and InboxRewardCollectedSignal below.
            SignalRegistry.Bind(new BriefRewardInboxDataReceivedSignal());
            // The SignalRegistry type argument matches the signal's payload: an inbox entry here,
            // then a list of ints, a RewardVO, an int and a reward type below.
            SignalRegistry<RewardInboxEntryVO>.Bind(new InboxRewardExpiredSignal(), new InboxRewardExpiredCommand());
            SignalRegistry<List<int>>.Bind(new CollectRewardRequestSignal(), new CollectRewardRequestCommand());
            SignalRegistry.Bind(new RewardInboxUpdatedSignal());
            SignalRegistry.Bind(new UpdateRewardInboxExpirationTimesSignal());
            SignalRegistry<RewardVO>.Bind(new InboxRewardCollectedSignal());
            SignalRegistry.Bind(new GetRewardInboxDataSignal(), new GetRewardInboxDataCommand());
            SignalRegistry<int>.Bind(new CollectInboxRewardSignal(), new CollectInboxRewardCommand());
            SignalRegistry<RewardTypes>.Bind(new CollectAllInboxRewardsOfTypeSignal(), new CollectAllInboxRewardsOfTypeCommand());
        }

        public override void SetupServicesBindings()
        {
            // Binds the service whose expiry pass dispatches InboxRewardExpiredSignal,
            // RewardInboxUpdatedSignal and UpdateRewardInboxExpirationTimesSignal.
            ServiceRegistry.Bind(new RewardInboxService());
        }

        public override void SetupModelBindings()
        {
            ModelRegistry.Bind(new RewardInboxModel());
        }

        public override void SetupServerCommandBindings()
        {
            ServerCommandModel serverCommandsModel = ModelRegistry.Get<ServerCommandModel>();

            // Each inbox game command's server response is mapped to the command that handles it.
            serverCommandsModel.MapServerResponseCommand(Com.Elroria.Riftworlds.Protobuf.GameCommands.GetRewardInboxData, new GetRewardInboxDataResponseCommand());
            serverCommandsModel.MapServerResponseCommand(Com.Elroria.Riftworlds.Protobuf.GameCommands.GetRewardInboxBrief, new GetRewardInboxBriefResponseCommand());
            serverCommandsModel.MapServerResponseCommand(Com.Elroria.Riftworlds.Protobuf.GameCommands.CollectReward, new CollectRewardResponseCommand());
        }

        public override void SetupEntityUpdateBindings()
        {
            EntitiesUpdateModel entityUpdateModel = ModelRegistry.Get<EntitiesUpdateModel>();

            // Inbox delta updates are handled by UpdateRewardInboxEntitiesCommand.
            entityUpdateModel.MapEntityUpdateCommand(Com.Elroria.Riftworlds.Protobuf.DeltaUpdateTypes.RewardInboxDelta, new UpdateRewardInboxEntitiesCommand());
        }
    }
}
