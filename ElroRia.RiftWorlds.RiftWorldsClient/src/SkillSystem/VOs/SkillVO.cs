/*
 * Holds a skill's fixed id plus a level and an unlocked flag that only code in the same assembly
 * can change.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.VOs
{
	public class SkillVO
	{
		public readonly int Id;
		public int Level
		{
			get;
			internal set;
		}
		public bool Unlocked
		{
			get;
			internal set;
		}

		public SkillVO(int id, int level, bool unlocked)
		{
			this.Id = id;
			this.Level = level;
			this.Unlocked = unlocked;
		}
	}
}
