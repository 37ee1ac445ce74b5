/*
 * Wires the PvP feature into the client's registries. Signals are paired with the commands they
 * trigger, and the PvP configuration service, models and services are registered. Server responses
 * and PvPRankingsDelta entity updates are routed to their handling commands, and server error
 * codes are mapped to PvP error signals. The Setup methods depend on each other's registrations:
 * SetupServicesBindings reads the PvPConfigurationService bound in
 * SetupConfigurationServiceBindings, and SetupNetworkErrorBindings reads signals bound in
 * SetupSignalCommandBindings, so those must run first. Some steps also fetch models and signals
 * registered outside this class, such as ServerCommandModel, EntitiesUpdateModel,
 * SystemUpdateSignal and GameDeltaUpdateSignal, which must already exist.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.ErrorHandling;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Model;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Validation;
using ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.PvP.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.ErrorHandling;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Delta;

using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Config
{
    class PvPConfigEntry : GameConfigEntry
    {

        /// <summary>
        /// Registers each PvP signal, together with the command it triggers where one is given. The
        /// generic arguments of SignalRegistry give the payload each signal carries, for example a
        /// leaderboard type plus a long for the record signals.
        /// </summary>
        public override void SetupSignalCommandBindings()
        {
            SignalRegistry<PvPProgressLoadingStates>.Bind(new UpdatePvPProgressLoadingStateSignal(), new UpdatePvPProgressLoadingStateCommand());
            SignalRegistry<PvPMatchStates>.Bind(new UpdatePvPMatchStateSignal(), new UpdatePvPMatchStateCommand());
            // PvPMatchStateUpdatedSignal is first registered on its own, then fetched back so that
            // SetupPvPBattleCommand is bound to that same registered instance.
            SignalRegistry<PvPMatchStates>.Bind(new PvPMatchStateUpdatedSignal());
            var pvpMatchStateUpdatedSignal = SignalRegistry<PvPMatchStates>.Get<PvPMatchStateUpdatedSignal>();
            SignalRegistry<PvPMatchStates>.Bind(pvpMatchStateUpdatedSignal, new SetupPvPBattleCommand());
            SignalRegistry.Bind(new StartPvPMatchmakingSignal(), new StartPvPMatchmakingCommand());
            SignalRegistry.Bind(new PvPMatchmakingDataRequestSignal(), new PvPMatchmakingDataRequestCommand());
            SignalRegistry<PvPLeaderBoardType>.Bind(new PvPGetLeaderboardDataSignal(), new PvPGetLeaderboardDataCommand());
            SignalRegistry<PvPLeaderBoardType>.Bind(new PvPLeaderboardDataRequestSignal(), new PvPLeaderboardDataRequestCommand());
            SignalRegistry<PvPLeaderBoardType>.Bind(new PvPLeaderboardDataLoadedSignal());
            SignalRegistry.Bind(new PvPProgressDataRequestSignal(), new PvPProgressDataRequestCommand());
            // Signals bound without a command, like this one, get no command from this class and
            // are only made available in the registry.
            SignalRegistry.Bind(new PvPProgressDataReceivedSignal());
            SignalRegistry.Bind(new QuitPvPBattleSignal(), new QuitPvPBattleCommand());
            SignalRegistry.Bind(new PvPFinishBattleRequestSignal(), new PvPFinishBattleRequestCommand());
            SignalRegistry<PvPLeaderBoardType, long>.Bind(new PvPGetRecordSignal(), new PvPGetRecordCommand());
            SignalRegistry<PvPLeaderBoardType, long>.Bind(new PvPGetRecordRequestSignal(), new PvPGetRecordRequestCommand());
            SignalRegistry<PvPLeaderBoardType, VOs.PvPRecordVO>.Bind(new PvPRecordDataReceivedSignal());
            SignalRegistry.Bind(new PvPMatchmakingNotEnoughEnergyErrorSignal(), new PvPMatchmakingNotEnoughEnergyErrorCommand());
            SignalRegistry.Bind(new PvPMatchmakingNoFreeChestSlotErrorSignal(), new PvPMatchmakingNoFreeChestSlotErrorCommand());
            // These two lines create no new signals; they attach PvP commands to the shared system
            // update and game delta update signals, so PvP energy updates and the season timestamp
            // check run on those ticks.
            SignalRegistry.Bind(SignalRegistry.Get<SystemUpdateSignal>(), new PvPEnergyUpdateCommand());
            SignalRegistry<float, float>.Bind(SignalRegistry<float, float>.Get<GameDeltaUpdateSignal>(), new PvPSeasonTimestampCheckCommand());
            SignalRegistry.Bind(new PvpLeaderboardLoadingErrorSignal());
            SignalRegistry.Bind(new PvPMatchmakingErrorSignal(), new PvPMatchmakingErrorCommand());
            SignalRegistry.Bind(new PvPHighscoreServiceNotAvailableSignal(), new PvpHighScoreServiceNotAvailableCommand());
        }

        public override void SetupConfigurationServiceBindings()
        {
            // The configuration service is bound before the other services because
            // PvPLeagueService and PvPDailyRewardService receive this instance in their
            // constructors.
            ServiceRegistry.Bind(new PvPConfigurationService());
        }

        public override void SetupModelBindings()
        {
            ModelRegistry.Bind(new PvPRuntimeModel());
            ModelRegistry.Bind(new PvPProgressModel());
            ModelRegistry.Bind(new PvPGlobalLeaderboardModel());
            ModelRegistry.Bind(new PvPLeagueLeaderboardModel());
            ModelRegistry.Bind(new PvPDailyLeaderboardModel());
        }

        /// <summary>
        /// Maps each PvP server command to the command that processes its response; the
        /// ServerCommandModel must already be registered.
        /// </summary>
        public override void SetupServerCommandBindings()
        {
            var serverCommandModels = ModelRegistry.Get<ServerCommandModel>();
            serverCommandModels.MapServerResponseCommand(GameCommands.StartMatchMaking, new PvPMatchmakingDataResponseCommand());
            serverCommandModels.MapServerResponseCommand(GameCommands.FinishPvPBattle, new PvPFinishBattleResponseCommand());
            serverCommandModels.MapServerResponseCommand(GameCommands.GetPvPLeaderBoard, new PvPLeaderboardDataResponseCommand());
            serverCommandModels.MapServerResponseCommand(GameCommands.GetPvPData, new PvPProgressDataResponseCommand());
            serverCommandModels.MapServerResponseCommand(GameCommands.GetPvPRecord, new PvPGetRecordResponseCommand());
            // Only the FinishPvPBattle request is flagged for automatic retry; none of the other
            // PvP requests mapped here get this flag.
            serverCommandModels.SetRequestAutoRetryFlag(GameCommands.FinishPvPBattle, true);
        }

        public override void SetupServicesBindings()
        {
            ServiceRegistry.Bind(new PvPService());
            ServiceRegistry.Bind(new PvPLeaderboardService());

            ServiceRegistry.Bind(new PvPEnemyHeroSpawnService());

            // Reads back the instance bound in SetupConfigurationServiceBindings, so that method
            // must have run before this one.
            var pvpConfigService = ServiceRegistry.Get<PvPConfigurationService>();
            ServiceRegistry.Bind(new PvPLeagueService(pvpConfigService));
            ServiceRegistry.Bind(new PvPDailyRewardService(pvpConfigService));
        }

        public override void SetupEntityUpdateBindings()
        {
            var entitiesUpdateModel = ModelRegistry.Get<EntitiesUpdateModel>();
            // Entity deltas of type PvPRankingsDelta are handled by
            // UpdatePvPRankingEntitiesCommand.
            entitiesUpdateModel.MapEntityUpdateCommand(DeltaUpdateTypes.PvPRankingsDelta, new UpdatePvPRankingEntitiesCommand());
        }

        public override void SetupNetworkErrorBindings()
        {
            // The error mappings reuse the signal instances registered in
            // SetupSignalCommandBindings, so that method must run first.
            ErrorPostActionModel errorPostActionModel = ModelRegistry.Get<ErrorPostActionModel>();

            PvPMatchmakingErrorSignal pvpMatchmackingErrorSignal = SignalRegistry.Get<PvPMatchmakingErrorSignal>();
            // Two error codes share one signal, so PvPMatchmakingErrorCommand runs both when
            // energy is lacking and when no opponent is found.
            errorPostActionModel.AddMapping(ErrorCodes.NotEnoughPvPEnergy, pvpMatchmackingErrorSignal);
            errorPostActionModel.AddMapping(ErrorCodes.NoOpponentFound, pvpMatchmackingErrorSignal);

            PvPHighscoreServiceNotAvailableSignal pvpHighscoreServiceNotAvailableSignal = SignalRegistry.Get<PvPHighscoreServiceNotAvailableSignal>();
            errorPostActionModel.AddMapping(ErrorCodes.HighscoreServiceNotReachable, pvpHighscoreServiceNotAvailableSignal);
        }
    }
}
