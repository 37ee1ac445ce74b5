/*
 * Holds the new level and its reward, both set once by the constructor, for the dialog this
 * context opens.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.MetaLoop.ResultScreen
{
	/// <summary>
	/// Context to open PlayerLevelUpDialog
	/// </summary>
	public class PlayerLevelUpContext : TransitionContext
    {
        public int NewLevel;
        public RewardVO Reward;

        public PlayerLevelUpContext(int newLevel, RewardVO reward)
        {
            NewLevel = newLevel;
            Reward = reward;
        }
    }
}
