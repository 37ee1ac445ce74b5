/*
 * Contract for skill balancing data that can be switched to a given level.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Config
{
	public interface ISkillBalancing
	{
		void SetLevel(int level);
	}
}
