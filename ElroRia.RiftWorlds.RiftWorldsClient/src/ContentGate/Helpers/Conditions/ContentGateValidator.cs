/*
 * Defines unlock conditions for content gates; the condition shown here passes when the current
 * player's level reaches a required level.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers.Conditions
{
	abstract class ContentGateCondition
	{
		public abstract bool ConditionMet();
	}
	
	class PlayerLevelCondition : ContentGateCondition
	{
		private readonly int requiredLevel;

		public PlayerLevelCondition(int requiredLevel)
		{
			this.requiredLevel = requiredLevel;
		}

		public override bool ConditionMet()
		{
			PlayerVO player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
			// Inclusive: with requiredLevel 5, a level 5 player passes.
			return player.Level >= requiredLevel;
		}
	}
}
