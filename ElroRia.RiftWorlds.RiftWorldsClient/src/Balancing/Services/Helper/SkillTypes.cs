/*
 * Kinds of skill; implicit numbering makes Active 0, Passive 1 and Ultimate 2.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.Helper
{
	public enum SkillTypes
	{
		Active,
		Passive,
		Ultimate
	}
}
