/*
 * Popup transition context holding previous stats, gained stats and a hero config id. It passes
 * false to its base constructor, and its fields stay public and writable.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Context
{
	public class HeroStatsContext : PopupDialogTransitionContext
	{
		public HeroStatsVO PreviousStats;
		public HeroStatsVO GainedStats;
		public int HeroConfigId;

		public HeroStatsContext(HeroStatsVO previousStats, HeroStatsVO gainedStats, int configId)
			: base(false)
		{
			PreviousStats = previousStats;
			GainedStats = gainedStats;
			HeroConfigId = configId;
		}
	}
}
