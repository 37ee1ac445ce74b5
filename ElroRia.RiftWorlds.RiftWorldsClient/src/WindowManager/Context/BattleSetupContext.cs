/*
 * Transition context carrying one battle entity, set in the constructor and read-only afterwards.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Context
{
	public class BattleSetupContext : TransitionContext
	{
		public IBattleEntity Battle { get; private set; }

		public BattleSetupContext(IBattleEntity battle)
		{
			Battle = battle;
		}
	}
}
