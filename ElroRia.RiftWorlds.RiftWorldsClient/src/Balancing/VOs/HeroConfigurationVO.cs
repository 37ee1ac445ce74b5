/*
 * Groups a hero's externals, balancing and behaviour parts into one object. Id and ToString both
 * read through Balancing, so a null Balancing makes them throw NullReferenceException.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
    public class HeroConfigurationVO
    {
        public HeroExternalsConfigurationVO Externals;

        public HeroBalancingConfigurationVO Balancing;

        public HeroBehaviourConfigurationVO Behaviour;

        public int Id => Balancing.Id;

        public HeroConfigurationVO(HeroExternalsConfigurationVO externals, HeroBalancingConfigurationVO balancing, HeroBehaviourConfigurationVO behaviour)
        {
            Externals = externals;
            Balancing = balancing;
            Behaviour = behaviour;
        }

        public override string ToString()
        {
            return $"[HeroConfig] {Balancing.HeroName} ({Balancing.Id})";
        }
    }
}
