/*
 * Holds a skill's id, fixed at construction, plus a level and an unlocked flag that only this
 * assembly can change.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs
{
	public class SkillVO
	{
		public readonly int Id;
		public int Level { get; internal set; }
		public bool Unlocked { get; internal set; }

		public SkillVO(int id, int level, bool unlocked)
		{
			Id = id;
			Level = level;
			Unlocked = unlocked;
		}
	}
}
