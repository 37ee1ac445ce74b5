/*
 * Applies the player part of a server delta update. Each player proto is added to or merged into
 * the player model. When the resulting player is the current one, a resource updated signal is
 * sent for each resource the proto carries. The current player is fetched once per Execute and
 * kept in a field for the per-player calls. A null or empty player list ends the command before
 * anything is logged.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Commands
{
	internal class UpdatePlayerEntitiesCommand : Command<DeltaUpdateProto>
	{
		private PlayerVO currentPlayer;

		public override void Execute(DeltaUpdateProto proto)
		{
			if (proto.Players.IsNullOrEmpty())
			{
				return;
			}
			Log.Info(LogCategory.GameData, 3, "Executing UpdatePlayerEntityCommand");
			currentPlayer = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
			for (int i = 0; i < proto.Players.Count; i++)
			{
				AddOrUpdatePlayer(proto.Players[i]);
			}
		}

		private void AddOrUpdatePlayer(PlayerProto proto)
		{
			PlayerModel model = ModelRegistry.Get<PlayerModel>();
			// The signals below send values from the merged PlayerVO rather than the proto, so
			// they reflect the model after the update.
			PlayerVO playerVO = model.AddOrUpdate(proto);
			if (playerVO.Id == currentPlayer.Id)
			{
				UpdateCurrentPlayerResources(playerVO, proto);
			}
		}

		private void UpdateCurrentPlayerResources(PlayerVO player, PlayerProto proto)
		{
			// A field present in the proto marks a changed resource, and absent fields send no
			// signal. The float argument is always 0 here.
			if (proto.CurrencyHard.HasValue)
			{
				SignalRegistry<ResourceTypes, int, float>.Get<ResourceUpdatedSignal>().Dispatch(ResourceTypes.HardCurrency, player.CurrencyHard, 0);
			}
			if (proto.CurrencySoft.HasValue)
			{
				SignalRegistry<ResourceTypes, int, float>.Get<ResourceUpdatedSignal>().Dispatch(ResourceTypes.SoftCurrency, player.CurrencySoft, 0);
			}
			if (proto.PveEnergy != null)
			{
				Log.Info(LogCategory.Network, 3, "Player PvE energy delta update: " + player.PveEnergyVO);
				SignalRegistry<ResourceTypes, int, float>.Get<ResourceUpdatedSignal>().Dispatch(ResourceTypes.EnergyPvE, player.PveEnergyVO.Amount, 0);
				// An energy change also reschedules that energy's local notification after the
				// resource signal.
				SignalRegistry.Get<SchedulePvEEnergyLocalNotificationSignal>().Dispatch();
			}
			if (proto.PvpEnergy != null)
			{
				Log.Info(LogCategory.Network, 3, "Player PvP energy delta update: " + player.PvpEnergyVO);
				SignalRegistry<ResourceTypes, int, float>.Get<ResourceUpdatedSignal>().Dispatch(ResourceTypes.EnergyPvP, player.PvpEnergyVO.Amount, 0);
				SignalRegistry.Get<SchedulePvPEnergyLocalNotificationSignal>().Dispatch();
			}
		}
	}
}
