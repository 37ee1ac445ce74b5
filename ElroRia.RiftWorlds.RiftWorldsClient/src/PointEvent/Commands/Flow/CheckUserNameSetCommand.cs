/*
 * Starts the player-name flow when the current player has no name, handing it
 * UpdatePointEventDataOnNameSetSignal. A player with any non-empty name causes no action.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using PlayerService = ElroRia.RiftWorlds.RiftWorldsClient.Player.Service.PlayerService;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals.Flow;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Commands.Flow
{
	public class CheckUserNameSetCommand : Command
	{
		public override void Execute()
		{
			var playerService = ServiceRegistry.Get<PlayerService>();
			var player = playerService.GetCurrentPlayer();
			var name = player.Name;

			// A null name and an empty name are both treated as unset.
			if (string.IsNullOrEmpty(name))
			{
				playerService.StartSetPlayerNameFlow(SignalRegistry.Get<UpdatePointEventDataOnNameSetSignal>(), false);
			}
		}
	}
}
