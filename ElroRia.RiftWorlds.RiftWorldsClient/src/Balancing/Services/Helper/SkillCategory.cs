/*
 * Categories a skill can belong to; with no explicit values, Primary is 0 and the default.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.Helper
{
	public enum SkillCategory
	{
		Primary,
		Extra,
		Ultimate,
		Awakened,
		Leader
	}
}
