/*
 * Lets a skill's balancing be switched to a given level.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.Helpers
{
    public interface ISkillBalancing
    {
        void SetLevel(int level);
    }
}
