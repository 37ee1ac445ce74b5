/*
 * Battle scene keys, three per world in start, mid and end order; each value is the world index
 * times three plus the stage, so FireWorldMid is 1*3+1 = 4.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers
{
	public enum BattleScenes
	{
		/// <summary>
		/// -1 sits below every scene value and marks no scene.
		/// </summary>
		Invalid = -1,

		IceWorldStart = 0,
		IceWorldMid = 1,
		IceWorldEnd = 2,

		FireWorldStart = 3,
		FireWorldMid = 4,
		FireWorldEnd = 5,

		OrcWorldStart = 6,
		OrcWorldMid = 7,
		OrcWorldEnd = 8,

		SkyWorldStart = 9,
		SkyWorldMid = 10,
		SkyWorldEnd = 11,

		ForestWorldStart = 12,
		ForestWorldMid = 13,
		ForestWorldEnd = 14
	}
}
