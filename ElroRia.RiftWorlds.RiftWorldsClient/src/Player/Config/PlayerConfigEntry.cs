/*
 * Registers the player feature with the shared registries: request signals wired to their
 * commands, configuration services, the PlayerModel and PlayerService, response commands keyed by
 * GameCommands, delta commands keyed by DeltaUpdateTypes and one error-code mapping. Several
 * methods fetch objects that must already be bound. The signal bindings need to exist before the
 * network error bindings, and the ServerCommandModel, EntitiesUpdateModel and ErrorPostActionModel
 * must be registered before their methods run.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Balancing.Services;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Commands.ErrorHandling;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals.ErrorHandling;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Config
{
	/// <summary>
	/// Entry for the player config
	/// </summary>
	internal class PlayerConfigEntry : GameConfigEntry
	{
		/// <inheritdoc/>
		public override void SetupSignalCommandBindings()
		{
			//Player
			SignalRegistry.Bind(new PlayerDataRequestSignal(),
				new PlayerDataRequestCommand());
			// This signal is bound without a command, so dispatching it only reaches listeners;
			// PlayerDataResponseCommand dispatches it once the response is applied.
			SignalRegistry.Bind(new PlayerDataReceivedSignal());
			SignalRegistry<string>.Bind(new SetPlayerNameSignal(),
				new SetPlayerNameRequestCommand());
			
			//Level up
			SignalRegistry<int, RewardVO>.Bind(new PlayerLevelUpSignal());

			//Dev
			SignalRegistry.Bind(new CreateFakePlayerDataSignal(),
				new CreateFakePlayerDataCommand());
			
			//ErrorHandling
			SignalRegistry.Bind(new SetPlayerNameErrorSignal(),
				new SetPlayerNameErrorCommand());
		}

		/// <inheritdoc/>
		public override void SetupConfigurationServiceBindings()
		{
			ServiceRegistry.Bind<PlayerProgressionConfigurationService>(new PlayerProgressionConfigurationService());
			ServiceRegistry.Bind<EnergyConfigurationService>(new EnergyConfigurationService());
		}

		/// <inheritdoc/>
		public override void SetupModelBindings()
		{
			// This single instance is the PlayerModel that PlayerDataResponseCommand and
			// PlayerService later fetch from the registry.
			ModelRegistry.Bind<PlayerModel>(new PlayerModel());
		}

		/// <inheritdoc/>
		public override void SetupServerCommandBindings()
		{
			ServerCommandModel commandModel = ModelRegistry.Get<ServerCommandModel>();
			// Responses to GetPlayerData are routed to PlayerDataResponseCommand, which merges
			// them into the PlayerModel bound above.
			commandModel.MapServerResponseCommand(GameCommands.GetPlayerData, new PlayerDataResponseCommand());
			commandModel.MapServerResponseCommand(GameCommands.SetPlayerName, new SetPlayerNameResponseCommand());

		}

		/// <inheritdoc/>
		public override void SetupEntityUpdateBindings()
		{
			EntitiesUpdateModel entityUpdateModel = ModelRegistry.Get<EntitiesUpdateModel>();
			// Player delta updates and level-up notices each get their own command.
			entityUpdateModel.MapEntityUpdateCommand(DeltaUpdateTypes.PlayerDelta, new UpdatePlayerEntitiesCommand());
			entityUpdateModel.MapEntityUpdateCommand(DeltaUpdateTypes.LevelUpNotify, new UpdatePlayerLevelCommand());
		}

		/// <inheritdoc/>
		public override void SetupServicesBindings()
		{
			// PlayerService keeps no copy of players; it looks them up in PlayerModel on each
			// call.
			ServiceRegistry.Bind<PlayerService>(new PlayerService());
		}

		/// <inheritdoc/>
		public override void SetupNetworkErrorBindings()
		{
			ErrorPostActionModel model = ModelRegistry.Get<ErrorPostActionModel>();
			// The NotAllowedName error code is mapped to SetPlayerNameErrorSignal, whose binding
			// runs SetPlayerNameErrorCommand.
			model.AddMapping(ErrorCodes.NotAllowedName, SignalRegistry.Get<SetPlayerNameErrorSignal>());
		}
	}
}
