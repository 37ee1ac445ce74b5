/*
 * Transition context that carries one TeamSetupTypes value. It is set in the constructor and stays
 * writable through its property afterwards.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Helpers
{
	public class TeamSetupContext : TransitionContext
	{
		public TeamSetupTypes TeamSetupType { get; set; }

		public TeamSetupContext(TeamSetupTypes teamSetupType) { TeamSetupType = teamSetupType; }
	}
}
