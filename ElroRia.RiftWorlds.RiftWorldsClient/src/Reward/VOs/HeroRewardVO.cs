/*
 * Describes a hero reward by config id and star level, and always counts as a single item.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs
{
    using Entity.api;

    public class HeroRewardVO : ICountable, IBalancingConfigEntry
    {
        public int ConfigId { get; private set; }
        public int StarLevel { get; private set; }
        public int Amount { get { return 1; } }

        public HeroRewardVO(int configId, int starLevel)
        {
            ConfigId = configId;
            StarLevel = starLevel;
        }

        public bool IsValid()
        {
            // Valid only when both values are zero or more; for example -1 for either fails.
            return ConfigId >= 0 && StarLevel >= 0;
        }

    }
}
