/*
 * Combines a hero's externals, balancing and behaviour parts. Id, ToString and the localisation
 * tags are all derived from the balancing part.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs
{
    public class HeroConfigurationVO
    {
        public HeroExternalsConfigurationVO Externals;
        public HeroBalancingConfigurationVO Balancing;
        public HeroBehaviourConfigurationVO Behaviour;

        /// <summary>
        /// Id and ToString read through Balancing, so a null balancing part makes them throw
        /// NullReferenceException.
        /// </summary>
        public int Id { get { return Balancing.Id; } }

        public HeroConfigurationVO(HeroExternalsConfigurationVO externals,
            HeroBalancingConfigurationVO balancing,
            HeroBehaviourConfigurationVO behaviour)
            : base()
        {
            this.Externals = externals;
            this.Balancing = balancing;
            this.Behaviour = behaviour;
        }

        public override string ToString()
        {
            return string.Format("[HeroConfig] {0} ({1})", Balancing.HeroName, Balancing.Id);
        }

        /// <summary>
        /// The tags are built from Id: for example, Id 12 gives hero_name_12 and
        /// hero_description_12.
        /// </summary>
        public string NameLocaTag { get { return "hero_name_" + this.Id; } }

        public string DescriptionLocaTag { get { return "hero_description_" + this.Id; } }
    }
}
