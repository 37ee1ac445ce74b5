/*
 * Active is explicitly 0; Passive and Ultimate follow as 1 and 2.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers
{
    public enum SkillTypes
    {
        Active = 0,
        Passive,
        Ultimate,
    }
}
