/*
 * Applies a GetPlayerDataResponse to client state: the player proto is merged into PlayerModel,
 * the store refresh time and rating flag are copied, resource signals are sent and the initial
 * tutorial may be marked finished. PlayerDataReceivedSignal goes out last, after all of these
 * updates.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Battle;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Commands
{
	/// <summary>
	/// Command to react on PlayerDataResponse message
	/// </summary>
	internal class PlayerDataResponseCommand : AGameServerMessageCommand<GetPlayerDataResponse>
	{
		/// <summary>
		/// Update player vo and model
		/// </summary>
		public override void HandleResponse()
		{
			PlayerModel playerModel = ModelRegistry.Get<PlayerModel>();
			// Merging first matters: the current-player lookup below reads this same model by
			// account id.
			playerModel.AddOrUpdate(MessageObject.Player);

			// When the message carries no timestamp, the service keeps its previous refresh time.
			if(MessageObject.NextIngameStoreTimeStamp != null)
			{
				ServiceRegistry.Get<InGameStoreService>().TimestampNextRefresh = (long)MessageObject.NextIngameStoreTimeStamp;
			}

			var currentPlayer = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
			currentPlayer.RatingIsAllowed = MessageObject.IsRatingEnabled;

			UpdateCurrentPlayerResources(currentPlayer);
			
			// This only ever marks the tutorial finished; a false flag leaves the tutorial model
			// untouched.
			if(currentPlayer.TutorialFinished)
			{
				ModelRegistry.Get<TutorialModel>().FinishTutorial(TutorialGroups.InitialTutorial);
			}

			SignalRegistry.Get<PlayerDataReceivedSignal>().Dispatch();
		}

		/// <summary>
		/// Sends one ResourceUpdatedSignal per resource, hard and soft currency then PvE and PvP
		/// energy, each with the player's current amount and 0 as the float argument.
		/// </summary>
		private void UpdateCurrentPlayerResources(Player.VOs.PlayerVO player)
		{
			SignalRegistry<ResourceTypes, int, float>.Get<ResourceUpdatedSignal>().Dispatch(ResourceTypes.HardCurrency, player.CurrencyHard, 0);
			SignalRegistry<ResourceTypes, int, float>.Get<ResourceUpdatedSignal>().Dispatch(ResourceTypes.SoftCurrency, player.CurrencySoft, 0);
			SignalRegistry<ResourceTypes, int, float>.Get<ResourceUpdatedSignal>().Dispatch(ResourceTypes.EnergyPvE, player.PveEnergyVO.Amount, 0);
			SignalRegistry<ResourceTypes, int, float>.Get<ResourceUpdatedSignal>().Dispatch(ResourceTypes.EnergyPvP, player.PvpEnergyVO.Amount, 0);
		}
	}
}
