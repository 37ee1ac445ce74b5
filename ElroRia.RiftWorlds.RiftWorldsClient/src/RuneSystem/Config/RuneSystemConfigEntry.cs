/*
 * Wires the rune system into the client's registries. Request signals are bound with the commands
 * that handle them, while response and notification signals are bound without a command. Server
 * replies are mapped to commands by GameCommands id, and rune inventory deltas by
 * DeltaUpdateTypes. SetupServicesBindings reads RuneSetConfigurationService from the registry, so
 * SetupConfigurationServiceBindings must run before it.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.Communication.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Config
{
	class RuneSystemConfigEntry : GameConfigEntry
	{
		public override void SetupSignalCommandBindings()
		{
			SignalRegistry.Bind(new RuneDataRequestSignal(), new RuneDataRequestCommand());
			SignalRegistry.Bind(new RuneDataReceivedSignal());
			
			// The generic arguments here must match those used at each Get and Dispatch site. For
			// example, SignalRegistry<RuneVO> is used by the response commands, and (long, int)
			// matches RuneUnequipRequestCommand.Execute(long heroId, int runeId).
			SignalRegistry<long, int>.Bind(new RuneEquipRequestSignal(), new RuneEquipRequestCommand());
			SignalRegistry<RuneVO>.Bind(new RuneEquipResponseSignal());
			
			SignalRegistry<long, int>.Bind(new RuneUnequipRequestSignal(), new RuneUnequipRequestCommand());
			SignalRegistry<RuneVO>.Bind(new RuneUnequipResponseSignal());
			
			SignalRegistry<int, int>.Bind(new RuneSellRequestSignal(), new RuneSellRequestCommand());
			SignalRegistry<int>.Bind(new RuneSellResponseSignal());
			SignalRegistry.Bind(new RuneSellCancelledSignal());
			
			SignalRegistry<int, long, bool>.Bind(new RunePowerupRequestSignal(), new RunePowerupRequestCommand());
			SignalRegistry<bool, RuneVO>.Bind(new RunePowerupResponseSignal());
			
			SignalRegistry.Bind(new RuneInventoryModifiedSignal());
			
			// These signals take the same parameters as the request signals above but are separate
			// signal types, each bound to its own command.
			SignalRegistry<long, int>.Bind(new RuneEquipSignal(), new RuneEquipCommand());
			
			SignalRegistry<long, int>.Bind(new RuneUnequipSignal(), new RuneUnequipCommand());
			
			SignalRegistry<int, int>.Bind(new RuneSellSignal(), new RuneSellCommand());
		}

		public override void SetupConfigurationServiceBindings()
		{
			ServiceRegistry.Bind(new RuneSetConfigurationService());
			ServiceRegistry.Bind(new RunesConfigurationService());
		}

		public override void SetupModelBindings()
		{
			ModelRegistry.Bind<RuneModel>(new RuneModel());
		}
		
		public override void SetupServicesBindings()
		{
			ServiceRegistry.Bind(new RuneService());

			RuneSetConfigurationService runeSetConfigurationService = ServiceRegistry.Get<RuneSetConfigurationService>();
			// HeroRuneService receives the set configuration service through its constructor, so
			// that service must already be bound here.
			ServiceRegistry.Bind(new HeroRuneService(runeSetConfigurationService));
		}

		public override void SetupServerCommandBindings()
		{
			ServerCommandModel serverCommandModel = ModelRegistry.Get<ServerCommandModel>();
			// Each reply is keyed by the same GameCommands value its request is sent with. For
			// example, RuneUnequipRequestCommand sends UnequipRune, and the reply goes to
			// RuneUnequipResponseCommand.
			serverCommandModel.MapServerResponseCommand(GameCommands.GetRuneInventoryData, new RuneDataResponseCommand());
			serverCommandModel.MapServerResponseCommand(GameCommands.EquipRune, new RuneEquipResponseCommand());
			serverCommandModel.MapServerResponseCommand(GameCommands.UnequipRune, new RuneUnequipResponseCommand());
			serverCommandModel.MapServerResponseCommand(GameCommands.PowerUpRune, new RunePowerupResponseCommand());
			serverCommandModel.MapServerResponseCommand(GameCommands.SellRune, new RuneSellResponseCommand());
		}

		public override void SetupEntityUpdateBindings()
		{
			EntitiesUpdateModel entitiesUpdateModel = ModelRegistry.Get<EntitiesUpdateModel>();
			// The command receives the whole DeltaUpdateProto and returns early itself when the
			// rune inventory part is null.
			entitiesUpdateModel.MapEntityUpdateCommand(DeltaUpdateTypes.RuneInventoryDelta, new UpdateRuneInventoryCommand());
		}		
	}
}
