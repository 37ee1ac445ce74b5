/*
 * Plain holder for one hero's id, team, star value, level, leader flag and skill list, with no
 * logic of its own.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Model
{
	public class HeroMetaData : IHeroMetaData
	{
		public long HeroId { get; set; }

		public Teams Team { get; set; }

		public int StarValue { get; set; }

		public int Level { get; set; }
		
		public bool IsLeader { get; set; }

		/// <summary>
		/// The constructor starts this as an empty list, and only code in this assembly can replace
		/// it.
		/// </summary>
		public InternalList<SkillVO> Skills { get; internal set; }

		public HeroMetaData()
		{
			Skills = new InternalList<SkillVO>();
		}
	}
}
