using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Commands.ErrorHandling;
using ElroRia.RiftWorlds.RiftWorldsClient.Billing.VOs.BillingCatalog;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Gamecenterlink.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals.ErrorHandling;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Battle;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Service
{
	/// <summary>
	/// Reads players from PlayerModel, keyed by id; the current player is the one whose id matches
	/// the account id.
	/// </summary>
	public class PlayerService : BaseService
	{
		/// <summary>
		/// Helper class for the SetPlayerName flow
		/// </summary>
		internal SetPlayerNameFlowHandler SetPlayerNameFlowHandler { get; private set; }

		/// <summary>
		/// Held until read once; GetLastLevelUpReward clears it.
		/// </summary>
		private RewardVO lastLevelUpReward;
		
		/// <summary>
		///  Looks up the player data of current player and returns it in the form of a PlayerVO
		/// </summary>
		/// <returns>the player's vo or null</returns>
		public PlayerVO GetCurrentPlayer()
		{
			// Returns null rather than throwing when the account's player has not been loaded yet,
			// and logs a warning.
			PlayerVO currentPlayerVO = GetCurrentPlayerVO();

			if(currentPlayerVO != null)
				return currentPlayerVO;

			Log.Warning(LogCategory.Communication, Category.Player, "Current player information is missing from PlayerModel!");
			return null;
		}

		/// <summary>
		/// Returns the total amount of tickets that are available for the current player
		/// </summary>
		public int TotalAmountOfTicketsAvailableForCurrentPlayer()
		{
			PlayerVO player = GetCurrentPlayer();
			// With no current player the count is 0, so callers cannot tell "none loaded" from "no
			// tickets".
			return player != null ? player.TotalAmountOfTicketsAvailable() : 0;
		}

		/// <summary>
		/// Returns the current player's currency (hard and soft)
		/// </summary>
		/// <returns>Currency or null</returns>
		public CurrencyVO GetCurrentPlayerCurrency()
		{
			PlayerVO player = GetCurrentPlayer();
			// A new CurrencyVO is built on each call from the player's hard and soft values.
			return player != null ? new CurrencyVO(player.CurrencyHard, player.CurrencySoft) : null;
		}

		/// <summary>
		/// Starts the name setting flow
		/// </summary>
		/// <param name="onDone">Signal to dispatch when the flow is completed</param>
		/// <param name="isBlockingFlow">Whether the flow should actually block further interaction</param>
		public void StartSetPlayerNameFlow(Signal onDone, bool isBlockingFlow)
		{
			// Each call replaces the previous handler; the older flow is no longer reachable
			// through this property.
			SetPlayerNameFlowHandler = new SetPlayerNameFlowHandler(onDone, isBlockingFlow);
			SetPlayerNameFlowHandler.StartFlow();
		}

		/// <summary>
		/// Checks if we have any current player data
		/// </summary>
		public bool IsCurrentPlayerDataAvailable()
		{
			// Unlike GetCurrentPlayer, this check logs nothing when the player is missing.
			return GetCurrentPlayerVO() != null;
		}

		/// <summary>
		/// Returns the player with the requested id
		/// </summary>
		public PlayerVO GetPlayer(long id)
		{
			PlayerVO player = GetPlayerVO(id);

			if(player != null)
				return player;

			Log.Warning(LogCategory.Communication, Category.Player, "Requested player info for id=" + id + " is missing!");
			return null;
		}

		/// <summary>
		/// Set the last level up reward
		/// </summary>
		public void SetLastLevelUpReward(RewardVO reward)
		{
			lastLevelUpReward = reward;
		}

		/// <summary>
		/// Get the reward, which was received from the last level up
		/// </summary>
		public RewardVO GetLastLevelUpReward()
		{
			// Read-and-clear: a second call returns null until SetLastLevelUpReward is called
			// again.
			RewardVO reward = lastLevelUpReward;
			lastLevelUpReward = null;

			return reward;
		}

		private PlayerVO GetPlayerVO(long id)
		{
			PlayerModel playerModel = ModelRegistry.Get<PlayerModel>();
			PlayerVO playerVo;
			if(playerModel.Players.TryGetValue(id, out playerVo))
				return playerVo;
			return null;
		}

		private PlayerVO GetCurrentPlayerVO()
		{
			AccountModel accountModel = ModelRegistry.Get<AccountModel>();
			// Requires AccountModel.AccountVO to be set; the lookup uses its Id.
			return GetPlayerVO(accountModel.AccountVO.Id);
		}
	}
}
